using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    [Collection("Plugin")]
    public class BatchPurgeTests
    {
        private readonly PluginFixture fx;

        public BatchPurgeTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        [Fact]
        public void PurgeRunSavesTheDrawingsAndCountsTheItems()
        {
            string folder = Path.Combine(fx.Folder, "run");
            string a = Drawings.Write(Path.Combine(folder, "a.dwg"), "AC1027", Drawings.Sample);
            BatchPurgeController cntrl = new BatchPurgeController(new MainWindow(), new ListofXrefsController());
            cntrl.addFilestoList(new[] { a });
            Ui.Click(cntrl.getMyView().getPurgeButton());
            Ui.PumpUntil(() => !cntrl.getModel().CancelBtnVisible);
            FileItem item = cntrl.getModel().FileItemsCol[0];
            Assert.Equal(enumDrawingResult.Purged, item.MyResult);
            Assert.Equal("1", item.getPurgeItem(enumPurgeTags.PurgeLayers).Info);
            Assert.StartsWith("AC1032", File.ReadAllText(a));
        }
    }
}
