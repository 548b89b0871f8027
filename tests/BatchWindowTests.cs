/*
 * Exercises the batch purge window through the host. One test rewrites five entries of the
 * language file and runs DWG-PURGE-BATCH with a handler passed to Ui.WhenShown. That handler
 * records each tab's title, the type of its single view and the layout of the toolbar and buttons,
 * then cancels the window. The recorded values are checked only after the command returns, and the
 * file bytes and the info texts read from them are put back in finally. The other test purges two
 * drawings that reference x.dwg and gone.dwg, then checks the xref tree and what its add button
 * puts into the batch.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    /// <summary>
    /// The Plugin collection hands every test class the same PluginFixture, so these tests share
    /// one host, one profile and one set of settings files with the other classes.
    /// </summary>
    [Collection("Plugin")]
    public class BatchWindowTests
    {
        private readonly PluginFixture fx;

        public BatchWindowTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        [Fact]
        public void BatchCommandShowsFiveTabsTitledFromTheLanguageFileAndEndsOnClose()
        {
            string lang = PurgeSettingsFiles.fileLangXML;
            // The raw bytes are kept so the finally block can write the language file back exactly
            // as it was, whatever XDocument.Save changes in its formatting.
            byte[] old = File.ReadAllBytes(lang);
            // These are filled inside the window handler and asserted only after the command has
            // returned.
            string[] titles = null;
            Type[] views = null;
            bool wholeToolbar = false, cancelAtClose = false;
            try
            {
                XDocument doc = XDocument.Load(lang);
                // Info22 to Info26 get the distinct titles "Tab 22" to "Tab 26", so the title
                // assertion proves that each page takes its text from its own entry, in page
                // order.
                for (int i = 22; i <= 26; i++)
                {
                    doc.Descendants("Info" + i).First().Value = "Tab " + i;
                }
                doc.Save(lang);
                Ui.WhenShown<MainWindow>(w =>
                {
                    TabPage[] pages = w.getMainTabControl().TabPages.Cast<TabPage>().ToArray();
                    titles = pages.Select(p => p.Text).ToArray();
                    views = pages.Select(p => p.Controls.Cast<Control>().Single().GetType()).ToArray();
                    tabBatchPurge batch = (tabBatchPurge)pages[0].Controls[0];
                    // This is true when the xref-list quick check box ends at or to the left of
                    // the version combo box, so the two do not overlap horizontally.
                    wholeToolbar = batch.getChkQuick(enumBatchPurgeGeneralTags.CreateListofXrefs).Right <= batch.getCmbDwgVersion().Left;
                    Rectangle close = batch.getCloseBtn().Bounds;
                    batch.getCloseBtn().Visible = false; // as during a run
                    batch.getCancelBtn().Visible = true;
                    // Cancel is shown in place of Close, and comparing their bounds checks that
                    // both buttons use the same rectangle; the next two lines restore the idle
                    // state before the window is cancelled.
                    cancelAtClose = batch.getCancelBtn().Bounds == close;
                    batch.getCancelBtn().Visible = false;
                    batch.getCloseBtn().Visible = true;
                    Ui.Click((Button)w.CancelButton);
                });

                string output = Ui.Capture(() => fx.Host.Run("DWG-PURGE-BATCH"));

                Assert.Equal(new[] { "Tab 22", "Tab 23", "Tab 24", "Tab 25", "Tab 26" }, titles);
                Assert.Equal(new[] { typeof(tabBatchPurge), typeof(tabBatchPurgeSettings), typeof(tabDwgPurgeSettings), typeof(tabListofXrefs), typeof(tabAbout) }, views);
                // The trimmed output must be empty, so cancelling the window made the command
                // write nothing.
                Assert.Equal("", output.Trim());
                Assert.True(wholeToolbar);
                Assert.True(cancelAtClose);
            }
            finally
            {
                File.WriteAllBytes(lang, old);
                // This reloads the cached info texts from the restored file so that later tests
                // see the original wording again.
                PurgeSettingsFiles.dictInfoText = XMLFunctions.getBatchInfoText();
            }
        }

        [Fact]
        public void XrefListShowsEachDrawingsXrefsAndAddsTheExistingOnesToTheBatch()
        {
            string folder = Path.Combine(fx.Folder, "xrefs");
            // The full path is taken because the child nodes of the tree are compared with it as
            // text.
            string xref = Path.GetFullPath(Batch.Write(folder, "x.dwg")[0]);
            // Each host is Drawings.Sample plus two xref blocks inserted into *Model_Space (60) on
            // layer "0" (10). One points at x.dwg beside it, and one at gone.dwg, which this test
            // never writes.
            string[] host = Drawings.Sample.Concat(new[]
            {
                "80 AcDbBlockTableRecord 2 XR path=x.dwg", "81 AcDbBlockReference 60 - layer=10 block=80",
                "82 AcDbBlockTableRecord 2 XM path=gone.dwg", "83 AcDbBlockReference 60 - layer=10 block=82"
            }).ToArray();
            string a = Drawings.Write(Path.Combine(folder, "a.dwg"), "AC1027", host);
            string b = Drawings.Write(Path.Combine(folder, "b.dwg"), "AC1027", host);
            Batch.KeepSettings(() =>
            {
                // With the xref-list option on, the purge is expected to fill the xref tree.
                XMLFunctions.setValue("CreateListofXrefs", "True", true);
                ListofXrefsController xrefs = new ListofXrefsController();
                BatchPurgeController c = Batch.New(null, xrefs);
                c.addFilestoList(new[] { a, b });
                // Before any purge has run, the add button is disabled.
                Assert.False(xrefs.getMyView().getBtnAddXref().Enabled);

                Batch.Purge(c);

                TreeNode[] roots = xrefs.getMyView().getXrefTree().Nodes.Cast<TreeNode>().ToArray();
                // Roots are numbered from 1 in batch order and show the full drawing path, for
                // example "1-" + a.
                Assert.Equal(new[] { "1-" + a, "2-" + b }, roots.Select(n => n.Text));
                // Every root lists x.dwg by its full path; the test makes no assertion about
                // gone.dwg.
                Assert.All(roots, n => Assert.Contains(xref, n.Nodes.Cast<TreeNode>().Select(x => x.Text)));
                Assert.True(xrefs.getMyView().getBtnAddXref().Enabled);

                // After the click, the batch holds only x.dwg: gone.dwg is left out, and the
                // drawings a and b are no longer listed.
                Ui.Click(xrefs.getMyView().getBtnAddXref());
                Assert.Equal(new[] { xref }, c.getModel().FileItemsCol.Select(i => i.getMainItem(Models.enumMainTags.DwgPath).Info));
                Assert.Equal(new[] { "x.dwg" }, Batch.Rows(c));
            });
        }
    }
}
