using System.IO;
using System.Linq;
using System.Xml.Linq;
using BelneNor.Other;
using Xunit;

namespace BelneNor.Tests
{
    [Collection("Plugin")]
    public class LoadTests
    {
        private readonly PluginFixture fx;

        public LoadTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        [Fact]
        public void InitializeWritesTheProfileSectionOnceAndReadsThePathsBack()
        {
            Assert.Equal(Path.Combine(fx.Settings, "JALROZABatchPurgeSettings.xml"), Path.GetFullPath(PurgeSettingsFiles.fileBatchPurgeXML));
            Assert.Equal(Path.Combine(fx.Settings, "BelneNorSettings.xml"), Path.GetFullPath(PurgeSettingsFiles.fileDwgPurgeXML));
            Assert.Equal(Path.Combine(fx.Settings, "Lang", "English.xml"), Path.GetFullPath(PurgeSettingsFiles.fileLangXML));
            Assert.Equal("Process Complete", PurgeSettingsFiles.dictInfoText[Models.enumBatchInfoTexts.Info1]);
        }
    }
}
