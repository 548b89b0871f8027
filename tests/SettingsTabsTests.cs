/*
 * Tests drive the batch and drawing settings tabs through their real views, then read the settings
 * files and the controller's model back to check what each click stored. Each test runs its body
 * inside Batch.KeepSettings and sets the keys it checks before clicking, so each assertion follows
 * from that click and not from an earlier value. Clicks go through Ui.Click, which calls the
 * control's OnClick on this thread's message loop.
 */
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
    /// The fixture comes in through the "Plugin" collection, and xUnit does not run tests of one
    /// collection in parallel with each other, which matters because these tests share the same
    /// settings files.
    /// </summary>
    [Collection("Plugin")]
    public class SettingsTabsTests
    {
        private readonly PluginFixture fx;

        public SettingsTabsTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        /// <summary>Checks or unchecks the item of a settings list that stands for tag.</summary>
        private static void Check<T>(CheckedListBox list, T tag, bool value)
        {
            // FindIndex gives -1 when no item carries the tag, and SetItemChecked then throws, so
            // a tag missing from the list fails the test here.
            int index = list.Items.Cast<Options<T>>().ToList().FindIndex(o => o.MyTag.Equals(tag));
            list.SetItemChecked(index, value);
        }

        [Fact]
        public void BatchSettingsTabWritesItsListsAndSaveOptionToTheBatchFile()
        {
            Batch.KeepSettings(() =>
            {
                // Every key starts False, so a True read back later can only come from the click
                // on its list.
                foreach (string key in new[] { "PurgeAnnoScales", "DwgPath", "ClearSelection", "DontSave", "SavetoDiffFolder" })
                {
                    XMLFunctions.setValue(key, "False", true);
                }
                // ReplaceDwg starts True so that the click on the DontSave radio has to turn it
                // False, as the second assertion checks.
                XMLFunctions.setValue("ReplaceDwg", "True", true);
                BatchPurgeController c = Batch.New();
                tabBatchPurgeSettings s = Batch.Settings(c);

                Check(s.getPurgeCheckList(), enumPurgeTags.PurgeAnnoScales, true);
                Check(s.getMainCheckList(), enumMainTags.DwgPath, true);
                Check(s.getGeneralCheckList(), enumBatchPurgeGeneralTags.ClearSelection, true);
                Ui.Click(s.getRdDontSave());

                Assert.Equal(new[] { "True", "True", "True" }, new[] { "PurgeAnnoScales", "DwgPath", "ClearSelection" }.Select(k => XMLFunctions.getValue(k, true)));
                Assert.Equal(new[] { "False", "False", "True" }, new[] { "ReplaceDwg", "SavetoDiffFolder", "DontSave" }.Select(k => XMLFunctions.getValue(k, true)));
                Assert.Equal(enumDrawingSaveOptions.DontSave, c.getModel().SaveOption);
                // The files list view has a column named after each option; the two options
                // checked above must now show at width 100.
                Assert.Equal(100, c.getMyView().getFilesListView().Columns["PurgeAnnoScales"].Width);
                Assert.Equal(100, c.getMyView().getFilesListView().Columns["DwgPath"].Width);
            });
        }

        [Fact]
        public void AnInvalidSuffixOrAMissingSaveFolderStopsTheRunOnTheSettingsTab()
        {
            // The helper returns the written paths; index 0 is the only drawing, a.dwg.
            string a = Batch.Write(Path.Combine(fx.Folder, "invalid"), "a.dwg")[0];
            Batch.KeepSettings(() =>
            {
                MainWindow main = new MainWindow();
                BatchPurgeController c = Batch.New(main);
                tabBatchPurgeSettings s = Batch.Settings(c);
                Ui.Click(s.getRdReplace());
                c.addFilestoList(new[] { a });
                // Each pass tries one of the nine characters not allowed in file names, and first
                // returns to tab 0 so that landing on tab 1 proves the purge click switched to the
                // settings tab.
                foreach (char invalid in "?*<>\\/:|\"")
                {
                    main.getMainTabControl().SelectedIndex = 0;
                    s.getTxtBoxSuffix().Text = "x" + invalid;
                    Ui.Click(c.getMyView().getPurgeButton());
                    Assert.Equal(1, main.getMainTabControl().SelectedIndex);
                    Assert.False(c.getModel().CancelBtnVisible);
                    Assert.False(c.getModel().IsValidSuffix);
                }

                // The suffix is cleared so that the missing save folder is the only reason left
                // for the run to stop.
                s.getTxtBoxSuffix().Text = "";
                Ui.Click(s.getRdSaveFldr());
                s.getTxtBoxSaveFldr().Text = Path.Combine(fx.Folder, "nowhere");
                main.getMainTabControl().SelectedIndex = 0;
                Ui.Click(c.getMyView().getPurgeButton());
                Assert.Equal(1, main.getMainTabControl().SelectedIndex);
                Assert.False(c.getModel().CancelBtnVisible);
                Assert.False(c.getModel().IsValidSavePath);
                // The drawing still begins with the text it was written with and keeps its
                // NotPurged result, so nothing was run on it.
                Assert.StartsWith("AC1027", File.ReadAllText(a));
                Assert.Equal(enumDrawingResult.NotPurged, c.getModel().FileItemsCol[0].MyResult);
            });
        }

        [Fact]
        public void DrawingSettingsTabWritesItsOptionsToTheDrawingFile()
        {
            Batch.KeepSettings(() =>
            {
                // Every option starts opposite to what the clicks below should produce.
                XMLFunctions.setValue("PurgeAnnoScales", "False", false);
                XMLFunctions.setValue("rdXrefNeverPurge", "True", false);
                XMLFunctions.setValue("rdXrefAlwaysPurge", "False", false);
                XMLFunctions.setValue("rdXrefPromptPurge", "False", false);
                XMLFunctions.setValue("chkShowTextWindow", "False", false);
                XMLFunctions.setValue("chkScanforDGNonStart", "False", false);
                tabDwgPurgeSettings v = new DwgSettingsController().getMyView();
                // The DGN options group stays disabled while chkScanforDGNonStart is False and is
                // enabled by ticking its checkbox.
                Assert.False(v.getGrpScanDGNOptns().Enabled);
                Ui.Click(v.getChkScanDGN());
                Assert.True(v.getGrpScanDGNOptns().Enabled);
                Assert.Equal("True", XMLFunctions.getValue("chkScanforDGNonStart", false));
                // Reloads the drawing file on each call, so the checks after Clear All and Select
                // All see what was written to disk.
                XElement[] purge() => XDocument.Load(PurgeSettingsFiles.fileDwgPurgeXML).Descendants("PurgeColumns").Elements().ToArray();

                Check(v.getPurgeCheckList(), enumPurgeTags.PurgeAnnoScales, true);
                // One click on the always-purge radio must leave only rdXrefAlwaysPurge True and
                // clear the other two.
                Ui.Click(v.getRdXrefPurge());
                Ui.Click(v.getChkShowPopWindow());

                Assert.Equal("True", XMLFunctions.getValue("PurgeAnnoScales", false));
                Assert.Equal(new[] { "True", "False", "False" }, new[] { "rdXrefAlwaysPurge", "rdXrefNeverPurge", "rdXrefPromptPurge" }.Select(k => XMLFunctions.getValue(k, false)));
                Assert.Equal("True", XMLFunctions.getValue("chkShowTextWindow", false));
                Ui.Click(v.getBtnClearAll());
                Assert.All(purge(), e => Assert.Equal("False", e.Value));
                Assert.Empty(v.getPurgeCheckList().CheckedItems);
                Ui.Click(v.getBtnSelectAll());
                Assert.All(purge(), e => Assert.Equal("True", e.Value));
                Assert.Equal(v.getPurgeCheckList().Items.Count, v.getPurgeCheckList().CheckedItems.Count);
            });
        }
    }
}
