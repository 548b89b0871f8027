/*
 * Drives the batch purge tab of the plug-in's window the way a user does, through its controller,
 * view, right-click menu and settings tab, and checks the list rows, the status texts and the
 * drawings written to disk. The Batch helpers build a controller with its view hosted in a
 * MainWindow and add sample drawings. They start a run and pump the UI until the model's
 * CancelBtnVisible turns false again, then read one column of each row. Tests that change settings
 * through XMLFunctions.setValue run inside KeepSettings, which restores both settings files
 * afterwards. Expected status texts come from PurgeSettingsFiles.dictInfoText, so the tests check
 * tags and not wording.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    /// <summary>
    /// Drives the batch list tab as the user does: rows, runs, menu items; shared by the test files.
    /// </summary>
    internal static class Batch
    {
        /// <summary>The batch list controller, its view on the first tab of the window as in the command.</summary>
        public static BatchPurgeController New(MainWindow main = null, ListofXrefsController xrefs = null)
        {
            main = main ?? new MainWindow();
            BatchPurgeController c = new BatchPurgeController(main, xrefs ?? new ListofXrefsController());
            // The view must sit on a tab of the MainWindow, because Settings finds that window
            // through FindForm and casts it.
            main.getMainTabControl().TabPages[0].Controls.Add(c.getMyView());
            return c;
        }

        /// <summary>The batch settings view on the second tab, sharing the batch list's model.</summary>
        public static tabBatchPurgeSettings Settings(BatchPurgeController c)
        {
            // The settings controller is built on the same model object as the batch list, so a
            // radio button clicked on this view changes how the next Purge saves.
            tabBatchPurgeSettings view = new BatchPurgeSettingsController(c.getModel()).getMyView();
            ((MainWindow)c.getMyView().FindForm()).getMainTabControl().TabPages[1].Controls.Add(view);
            return view;
        }

        public static void Purge(BatchPurgeController c)
        {
            Ui.Click(c.getMyView().getPurgeButton());
            // Clicking Purge only starts the run; it counts as finished once the model hides the
            // cancel button again, and the checks after Purge rely on this wait.
            Ui.PumpUntil(() => !c.getModel().CancelBtnVisible);
        }

        public static void Menu(BatchPurgeController c, string item, string sub = null)
        {
            // Items are looked up by their Name key. A sub name selects an entry of that item's
            // drop-down, as in Menu(c, "toolstripExportResults", "toolstripExportCSV").
            ToolStripMenuItem menu = (ToolStripMenuItem)c.getMyView().getRightClickMenu().Items[item];
            (sub == null ? menu : menu.DropDownItems[sub]).PerformClick();
        }

        /// <summary>The text of one column in each row, in the order shown.</summary>
        public static string[] Rows(BatchPurgeController c, string column = "DwgName")
        {
            // SubItems are indexed by the column's key. A column name that matches no subitem
            // gives null and a NullReferenceException here.
            return c.getMyView().getFilesListView().Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        public static string Info(enumBatchInfoTexts tag)
        {
            return PurgeSettingsFiles.dictInfoText[tag];
        }

        /// <summary>Runs the action and puts both settings files back as they were.</summary>
        public static void KeepSettings(Action action)
        {
            string[] files = { PurgeSettingsFiles.fileBatchPurgeXML, PurgeSettingsFiles.fileDwgPurgeXML };
            // Both files are read before the action runs, so a missing settings file throws here
            // and the action never starts.
            byte[][] old = files.Select(File.ReadAllBytes).ToArray();
            try
            {
                action();
            }
            finally
            {
                // The finally block puts the old bytes back even when an assertion inside the
                // action fails, so a failing test does not leak its settings into the next one.
                for (int i = 0; i < files.Length; i++)
                {
                    File.WriteAllBytes(files[i], old[i]);
                }
            }
        }

        public static string[] Write(string folder, params string[] names)
        {
            // Each name becomes an AC1027 copy of the sample drawing under the folder, and the
            // full paths come back in the same order as the names.
            return names.Select(n => Drawings.Write(Path.Combine(folder, n), "AC1027", Drawings.Sample)).ToArray();
        }
    }

    /// <summary>
    /// Tests in one xUnit collection run one at a time and share the PluginFixture, which matters
    /// here because they all change the same settings files.
    /// </summary>
    [Collection("Plugin")]
    public class BatchPurgeTests
    {
        private readonly PluginFixture fx;

        public BatchPurgeTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        [Fact]
        public void PurgeReplacesEachDrawingInTheChosenVersionCountingFilesFromOne()
        {
            string[] files = Batch.Write(Path.Combine(fx.Folder, "replace"), "a.dwg", "b.dwg");
            DateTime date = new DateTime(2020, 1, 2, 3, 4, 5);
            // With ChangeModDate set to False below, this fixed time must survive the save
            // unchanged.
            File.SetLastWriteTime(files[0], date);
            Batch.KeepSettings(() =>
            {
                XMLFunctions.setValue("ChangeModDate", "False", true);
                BatchPurgeController c = Batch.New();
                c.addFilestoList(files);
                // AC1018 is the version the list later shows as "AutoCAD 2004", and it is the
                // header the saved file must start with.
                c.getMyView().getCmbDwgVersion().SelectedValue = Autodesk.AutoCAD.DatabaseServices.DwgVersion.AC1018;
                List<string> progress = new List<string>();
                // Each progress text is recorded as it changes, because the bar's text returns to
                // Info1 once the run ends.
                c.getMyView().getProgressBar().TextChanged += (s, e) => progress.Add(c.getMyView().getProgressBar().Text);

                Batch.Purge(c);

                // Each sample drawing yields one purged layer and one purged block, so both rows
                // show "1".
                Assert.Equal(new[] { "1", "1" }, Batch.Rows(c, "PurgeLayers"));
                Assert.Equal(new[] { "1", "1" }, Batch.Rows(c, "PurgeBlocks"));
                Assert.All(Batch.Rows(c, "DwgStatus"), t => Assert.Equal(Batch.Info(enumBatchInfoTexts.Info6), t));
                Assert.All(Batch.Rows(c, "DwgVersion"), t => Assert.Equal("AutoCAD 2004", t));
                string saved = File.ReadAllText(files[0]);
                Assert.StartsWith("AC1018", saved);
                Assert.DoesNotContain("Old-Grid", saved);
                Assert.Contains("Walls", saved);
                Assert.Equal(date, File.GetLastWriteTime(files[0]));
                // Files are counted from 1 up to the total, so the first of two drawings shows " 1
                // of 2 : a.dwg".
                Assert.Contains(progress, t => t.EndsWith(" 1 of 2 : a.dwg"));
                Assert.Contains(progress, t => t.EndsWith(" 2 of 2 : b.dwg"));
                Assert.Equal(Batch.Info(enumBatchInfoTexts.Info1), c.getMyView().getProgressBar().Text);
            });
        }

        /// <summary>Saving to another folder; the copy keeps the drawing's date while ChangeModDate is off, and a
        /// drawing whose copy can't be written fails.</summary>
        [Fact]
        public void PurgeToAnotherFolderWritesTheSuffixedCopyAndLeavesTheOriginal()
        {
            string folder = Path.Combine(fx.Folder, "other");
            string[] files = Batch.Write(folder, "a.dwg", "b.dwg");
            string a = files[0];
            DateTime date = new DateTime(2020, 1, 2, 3, 4, 5);
            File.SetLastWriteTime(a, date);
            string target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
            string before = File.ReadAllText(a);
            Batch.KeepSettings(() =>
            {
                XMLFunctions.setValue("ChangeModDate", "False", true);
                BatchPurgeController c = Batch.New();
                tabBatchPurgeSettings s = Batch.Settings(c);
                Ui.Click(s.getRdSaveFldr());
                s.getTxtBoxSaveFldr().Text = target;
                s.getTxtBoxSuffix().Text = "-clean";
                c.addFilestoList(files);

                // The exclusive handle on b's target copy makes writing that copy fail, while a's
                // copy goes through.
                using (new FileStream(Path.Combine(target, "b-clean.dwg"), FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    Batch.Purge(c);
                }

                // Results follow the order of the added files: a first, then b.
                Assert.Equal(new[] { enumDrawingResult.Purged, enumDrawingResult.Failed }, c.getModel().FileItemsCol.Select(i => i.MyResult).ToArray());
                Assert.Equal(Batch.Info(enumBatchInfoTexts.Info6), Batch.Rows(c, "DwgStatus")[0]);
                Assert.NotEqual(Batch.Info(enumBatchInfoTexts.Info6), Batch.Rows(c, "DwgStatus")[1]);
                // The status label ends with the Info32 text and the count of failed drawings,
                // here 1.
                Assert.EndsWith(Batch.Info(enumBatchInfoTexts.Info32) + ":1", c.getMyView().getStatusLabelDwgInfo().Text);
                string copy = Path.Combine(target, "a-clean.dwg");
                // No version was chosen in this test, and the copy comes out as AC1032.
                Assert.StartsWith("AC1032", File.ReadAllText(copy));
                Assert.DoesNotContain("Old-Grid", File.ReadAllText(copy));
                Assert.Equal(before, File.ReadAllText(a));
                // With a save folder set, no suffixed copy may appear beside the original.
                Assert.False(File.Exists(Path.Combine(folder, "a-clean.dwg")));
                Assert.Equal(date, File.GetLastWriteTime(copy));
            });
        }

        [Fact]
        public void PurgeWithoutSavingCountsTheItemsAndLeavesTheDrawing()
        {
            string a = Batch.Write(Path.Combine(fx.Folder, "nosave"), "a.dwg")[0];
            string before = File.ReadAllText(a);
            Batch.KeepSettings(() =>
            {
                BatchPurgeController c = Batch.New();
                Ui.Click(Batch.Settings(c).getRdDontSave());
                c.addFilestoList(new[] { a });

                Batch.Purge(c);

                // Counts are still filled in when nothing is saved; only the status text (Info13)
                // differs, and the file on disk stays as it was.
                Assert.Equal(new[] { "1" }, Batch.Rows(c, "PurgeLayers"));
                Assert.Equal(new[] { Batch.Info(enumBatchInfoTexts.Info13) }, Batch.Rows(c, "DwgStatus"));
                Assert.Equal(before, File.ReadAllText(a));
            });
        }

        [Fact]
        public void ShowResultsTellsTheFocusedRowsOwnDrawing()
        {
            // Both drawings share the name a1.dwg in different folders, so only the row's own item
            // can tell which one failed.
            string[] files = { Batch.Write(Path.Combine(fx.Folder, "d1"), "a1.dwg")[0], Batch.Write(Path.Combine(fx.Folder, "d2"), "a1.dwg")[0] };
            File.WriteAllText(files[1], "not a drawing");
            BatchPurgeController c = Batch.New();
            c.addFilestoList(files);
            Batch.Purge(c);
            ListView list = c.getMyView().getFilesListView();
            // Reading Handle creates the native list, which the selection and focus set below
            // need.
            Assert.NotEqual(IntPtr.Zero, list.Handle); // as shown
            list.Items[1].Selected = true;
            list.FocusedItem = list.Items[1];

            string shown = null;
            // The handler is registered before the click because the message box is modal, and the
            // click returns only after the box closes.
            Ui.WhenShown<Form>(form =>
            {
                shown = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.Close();
            });
            Ui.Click(c.getMyView().getShowDwgInfoBtn());

            // Row 1 is the unreadable copy, so the box must report Failed even though the first
            // row has the same name and was purged.
            Assert.EndsWith("a1.dwg\nFailed", shown);
        }

        [Fact]
        public void UnreadableAndLockedDrawingsFailWithTheirTextsAndRemoveByResult()
        {
            string folder = Path.Combine(fx.Folder, "fail");
            string[] files = Batch.Write(folder, "good.dwg", "bad.dwg", "locked.dwg");
            File.WriteAllText(files[1], "not a drawing");
            BatchPurgeController c = Batch.New();
            c.addFilestoList(files);
            // The drawing is opened with FileShare.None for the whole run, so the purge cannot
            // open it.
            using (new FileStream(files[2], FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Batch.Purge(c);
            }

            Assert.Equal(new[] { enumDrawingResult.Purged, enumDrawingResult.Failed, enumDrawingResult.Failed }, c.getModel().FileItemsCol.Select(i => i.MyResult).ToArray());
            // Each failed row shows its own text after a "**" prefix: Info64 for the file that is
            // not a drawing and Info65 for the locked one.
            Assert.Equal(new[] { Batch.Info(enumBatchInfoTexts.Info6), "**" + Batch.Info(enumBatchInfoTexts.Info64), "**" + Batch.Info(enumBatchInfoTexts.Info65) },
                Batch.Rows(c, "DwgStatus"));
            Assert.EndsWith(Batch.Info(enumBatchInfoTexts.Info32) + ":2", c.getMyView().getStatusLabelDwgInfo().Text);
            // Removing by result takes the rows out of the model as well, which the final check
            // confirms.
            Batch.Menu(c, "toolstripRemoveAllFailed");
            Assert.Equal(new[] { "good.dwg" }, Batch.Rows(c));
            Batch.Menu(c, "toolstripRemoveAllPurged");
            Assert.Empty(Batch.Rows(c));
            Assert.Empty(c.getModel().FileItemsCol);
        }

        [Fact]
        public void ASecondRunSkipsPurgedDrawingsOnlyWhileSkipFilesPurgedIsOn()
        {
            string a = Batch.Write(Path.Combine(fx.Folder, "skip"), "a.dwg")[0];
            Batch.KeepSettings(() =>
            {
                XMLFunctions.setValue("SkipFilesPurged", "True", true);
                BatchPurgeController c = Batch.New();
                c.addFilestoList(new[] { a });
                Batch.Purge(c);
                // The drawing is written again as AC1027. A skipped second run leaves that header,
                // while a real purge would change it.
                Batch.Write(Path.GetDirectoryName(a), "a.dwg");

                Batch.Purge(c);
                Assert.StartsWith("AC1027", File.ReadAllText(a));
                // Info31 with ":1" reports one drawing skipped.
                Assert.Contains(Batch.Info(enumBatchInfoTexts.Info31) + ":1", c.getMyView().getStatusLabelDwgInfo().Text);

                // The quick check box writes its state straight to the settings file, which the
                // next assertion reads back.
                Ui.Click(c.getMyView().getChkQuick(enumBatchPurgeGeneralTags.SkipFilesPurged));
                Assert.Equal("False", XMLFunctions.getValue("SkipFilesPurged", true));
                Batch.Purge(c);
                // With skipping off, the same row is purged again and saved as AC1032.
                Assert.StartsWith("AC1032", File.ReadAllText(a));
            });
        }

        [Fact]
        public void SearchingATypedFolderAddsOnlyItsDrawingsWithOrWithoutSubfolders()
        {
            string folder = Path.Combine(fx.Folder, "scan");
            // The folder holds two drawings with differently cased extensions, a text file and one
            // drawing in a subfolder.
            Batch.Write(folder, "a.dwg", "B.DWG", "notes.txt", Path.Combine("sub", "c.dwg"));
            foreach (bool subfolders in new[] { false, true })
            {
                Batch.KeepSettings(() =>
                {
                    // KeepSettings is inside the loop, so the IncludeSubdir value is restored
                    // after each pass.
                    XMLFunctions.setValue("IncludeSubdir", subfolders.ToString(), true);
                    BatchPurgeController c = Batch.New();
                    c.getMyView().getTxtPastdFldr().Text = Path.Combine(folder, "missing");
                    Ui.Click(c.getMyView().getCheckPastedFldrBtn());
                    // A folder that does not exist starts no scan: the cancel button never shows,
                    // so nothing needs pumping.
                    Assert.False(c.getModel().CancelBtnVisible);

                    c.getMyView().getTxtPastdFldr().Text = folder;
                    Ui.Click(c.getMyView().getCheckPastedFldrBtn());
                    Ui.PumpUntil(() => !c.getModel().CancelBtnVisible);

                    // The scan order is not fixed, so the names are sorted before they are
                    // compared. Matching the extension ignores case, so B.DWG is kept and
                    // notes.txt is not.
                    Assert.Equal(subfolders ? new[] { "a.dwg", "B.DWG", "c.dwg" } : new[] { "a.dwg", "B.DWG" },
                        Batch.Rows(c).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
                });
            }
        }

        [Fact]
        public void DroppedFilesAndFoldersAddOnlyTheDrawings()
        {
            string folder = Path.Combine(fx.Folder, "drop");
            string[] files = Batch.Write(folder, "a.dwg", "notes.txt", Path.Combine("sub", "c.dwg"), Path.Combine("sub", "d.bak"));
            BatchPurgeController c = Batch.New();
            ListView list = c.getMyView().getFilesListView();
            // The drop holds a drawing, a text file and a folder that contains c.dwg and d.bak.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { files[0], files[1], Path.Combine(folder, "sub") });
            Ui.PumpUntil(() => true); // the scan worker reports to this thread

            // No real drag can happen, so the protected OnDragDrop handler is called through
            // reflection with the prepared data.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All) });
            Ui.PumpUntil(() => !c.getModel().CancelBtnVisible);

            // Dropped folders are searched for drawings and other files are left out. The dropped
            // file comes first and the folder's drawing after it.
            Assert.Equal(new[] { "a.dwg", "c.dwg" }, Batch.Rows(c));
        }

        [Fact]
        public void RowsSortOnColumnClicksAndRemoveTheirOwnDrawings()
        {
            BatchPurgeController c = Batch.New();
            c.addFilestoList(Batch.Write(Path.Combine(fx.Folder, "rows"), "b.dwg", "a.dwg", "c.dwg"));
            ListView list = c.getMyView().getFilesListView();
            MethodInfo click = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // The native list has to exist before the column-click sorting takes effect, and
            // reading Handle creates it.
            Assert.NotEqual(IntPtr.Zero, list.Handle); // as shown

            // The first click on column 0 sorts ascending and a second click on the same column
            // reverses the order.
            click.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
            Assert.Equal(new[] { "a.dwg", "b.dwg", "c.dwg" }, Batch.Rows(c));
            click.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
            Assert.Equal(new[] { "c.dwg", "b.dwg", "a.dwg" }, Batch.Rows(c));

            // After the descending sort, row 0 is c.dwg, so removing it must take out c.dwg and
            // not the first file added (b.dwg).
            list.Items[0].Selected = true;
            Batch.Menu(c, "toolstripRemoveItem");
            Assert.Equal(new[] { "b.dwg", "a.dwg" }, Batch.Rows(c));
            // The model keeps its own order, which sorting the view does not change, so it is
            // sorted here before comparing.
            Assert.Equal(new[] { "a.dwg", "b.dwg" }, c.getModel().FileItemsCol.Select(i => i.getMainItem(enumMainTags.DwgName).Info).OrderBy(n => n));

            Ui.Click(c.getMyView().getRemoveAll());
            Assert.Empty(Batch.Rows(c));
            Assert.Empty(c.getModel().FileItemsCol);
            Assert.Equal(Batch.Info(enumBatchInfoTexts.Info8), c.getMyView().getStatusLabelDwgInfo().Text);
        }

        [Fact]
        public void ResultsExportAsCsvWithTheVisibleColumnsAndAsTabTextWithAll()
        {
            string folder = Path.Combine(fx.Folder, "export");
            Batch.KeepSettings(() =>
            {
                // Only the visible columns are exported, and hiding DwgPath takes Path out of the
                // CSV.
                XMLFunctions.setValue("ExportOnlySelected", "True", true);
                XMLFunctions.setValue("DwgPath", "False", true);
                BatchPurgeController c = Batch.New();
                Ui.Click(Batch.Settings(c).getRdDontSave());
                c.addFilestoList(Batch.Write(folder, "a.dwg", "b.dwg"));
                Batch.Purge(c);

                string[][] csv = Export(c, "toolstripExportCSV", Path.Combine(folder, "r.csv"), ',');
                // One header line plus one line for each of the two drawings gives 3.
                Assert.Equal(3, csv.Length);
                Assert.Equal(new[] { "Drawing Name", "Status" }, csv[0].Take(2));
                Assert.DoesNotContain("Path", csv[0]);
                Assert.DoesNotContain("MyID", csv[0]);
                Assert.All(csv, r => Assert.Equal(csv[0].Length, r.Length));
                Assert.Equal(new[] { "a.dwg", "b.dwg" }, csv.Skip(1).Select(r => r[0]));
                // The Layers column is looked up by its header, so the check holds whatever column
                // order the export uses.
                Assert.Equal("1", csv[1][Array.IndexOf(csv[0], "Layers")]);

                // The option is switched off on the model directly, without the settings view,
                // before the second export.
                c.getModel().getOption(enumBatchPurgeGeneralTags.ExportOnlySelected).IsSelected = false;
                string[][] tab = Export(c, "toolstripExportTAB", Path.Combine(folder, "r.txt"), '\t');
                Assert.Equal(3, tab.Length);
                Assert.Contains("Path", tab[0]);
                // With all columns exported, the hidden MyID column comes out last.
                Assert.Equal("MyID", tab[0].Last());
                Assert.All(tab, r => Assert.Equal(tab[0].Length, r.Length));
            });
        }

        /// <summary>
        /// Clicks the export item and answers Mono's save dialog with the path; returns the fields.
        /// </summary>
        private static string[][] Export(BatchPurgeController c, string item, string path, char separator)
        {
            // The save dialog is modal, so the answer is registered before the menu click opens
            // it.
            Ui.WhenShown<Form>(form =>
            {
                // The shown form keeps its FileDialog in a private owner field. The file name box
                // and the save button are private fields of that dialog.
                object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                FieldInfo name = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo save = typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance);
                ((ComboBox)name.GetValue(dialog)).Text = path;
                ((Button)save.GetValue(dialog)).PerformClick();
            });
            Batch.Menu(c, "toolstripExportResults", item);
            // Each line is split on the separator to give the fields, and the header line comes
            // first.
            return File.ReadAllLines(path).Select(l => l.Split(separator)).ToArray();
        }
    }
}
