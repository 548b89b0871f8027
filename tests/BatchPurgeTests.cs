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

        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void PurgeRunSavesTheDrawingsAndCountsTheItems()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string folder = Path.Combine(fx.Folder, "run");
            string a = Drawings.Write(Path.Combine(folder, "a.dwg"), "AC1027", Drawings.Sample);
            BatchPurgeController cntrl = new BatchPurgeController(new MainWindow(), new ListofXrefsController());
            cntrl.addFilestoList(new[] { a });
            Click(cntrl.getMyView().getPurgeButton());
            DateTime end = DateTime.Now.AddSeconds(30);
            while (cntrl.getModel().CancelBtnVisible && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            FileItem item = cntrl.getModel().FileItemsCol[0];
            Assert.Equal(enumDrawingResult.Purged, item.MyResult);
            Assert.Equal("1", item.getPurgeItem(enumPurgeTags.PurgeLayers).Info);
            Assert.StartsWith("AC1032", File.ReadAllText(a));
        }
    }
}
