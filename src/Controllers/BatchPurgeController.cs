/*
 * Runs a batch list of DWG drawings in a WinForms tab. Files come from file dialogs, drag and
 * drop, a typed folder path, a folder scan or the xref tree, and each one becomes a FileItem in
 * the model plus a ListView row that shares its numeric ID. Purging and folder scanning each run
 * on a BackgroundWorker held in bkwrkrCurrent; the workers gather results, and ProgressChanged and
 * RunWorkerCompleted write them into rows, status labels and the progress bar. The model's
 * CancelBtnVisible flag marks a running job and, through Model_PropertyChanged, swaps the Cancel
 * and Close buttons and locks input. Option objects loaded from XML settings drive column
 * visibility, quick checkboxes and status labels, and each selection handler writes its change
 * back with XMLFunctions.setTags. After a purge with xref listing on, the collected xref lists
 * fill the ListofXrefsController's tree, whose button can feed those paths back into the batch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelneNor.Models;
using BelneNor.Other;
using BelneNor.Views;
using System.ComponentModel;

namespace BelneNor.Controllers
{
    /// <summary>
    /// Creates its own view and model in the constructor and wires them together; the MainWindow is
    /// used only to switch tabs when save settings are rejected, and the ListofXrefsController
    /// supplies the xref tree that this class both fills and reads.
    /// </summary>
    public class BatchPurgeController
    {
        #region PRIVATE_FIELDS

        /// <summary>
        /// Used only by CheckValidFailed, to bring up tab index 1 when the save folder or suffix is
        /// rejected.
        /// </summary>
        private MainWindow mainview;
        /// <summary>
        /// Holds the batch FileItems, the option lists, the colours and the save settings; the list
        /// view mirrors FileItemsCol, so every add or remove must touch both to keep them in step.
        /// </summary>
        private BelneNor.Models.BatchPurgeModel model;
        private tabBatchPurge view;

        /// <summary>
        /// Set as the list view's ListViewItemSorter, so column clicks reorder rows; a row's
        /// position therefore never identifies its FileItem, which is why the hidden MyID column
        /// exists.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        /// <summary>
        /// Name and header of the zero-width column that holds each row's FileItem.MyID; rows are
        /// matched to model items by comparing this sub-item's text with the ID's decimal string.
        /// </summary>
        private const string myid = "MyID";
        /// <summary>
        /// Characters that must not appear in the save suffix; see HasInvalidChar and
        /// CheckValidFailed.
        /// </summary>
        const string strInvalidChar = "?*<>\\/:|\"";
        /// <summary>
        /// Supplies the xref tree view and the XrefLists store that DoWork fills and CreateXrefTree
        /// reads.
        /// </summary>
        ListofXrefsController listofxrefscntrl;
        /// <summary>
        /// Message texts keyed by enumBatchInfoTexts, taken from PurgeSettingsFiles at
        /// construction.
        /// </summary>
        Dictionary<enumBatchInfoTexts, string> dictInfoText;

        /// <summary>
        /// The worker for the purge or folder scan that is running; CancelButton_Click cancels
        /// whichever it is, and each new job replaces it.
        /// </summary>
        private BackgroundWorker bkwrkrCurrent;

        /// <summary>
        /// When set, a running job leaves the input controls enabled and the completion text on the
        /// progress bar gets one more message appended.
        /// </summary>
        private bool iscalledfromdwgpurge;

        #endregion PRIVATE_FIELDS

        #region PUBLIC_DELEGATES

        public delegate void FolderScanHandler(object sender, BelneNor.Views.UpdateStatusLabelEventArgs e);

        #endregion PUBLIC_DELEGATES

        #region PUBLIC_EVENTS

        /// <summary>
        /// Raised by ProcessDirectory with a folder-count message; adddelegates routes it to the
        /// view's CurrentProcessProgressing.
        /// </summary>
        public event FolderScanHandler FolderScanProgressing;

        /// <summary>
        /// Builds the event args only when there is a subscriber.
        /// </summary>
        protected virtual void OnFolderScanProgressing(string stat)
        {
            if (FolderScanProgressing != null)
            {
                UpdateStatusLabelEventArgs e = new UpdateStatusLabelEventArgs(stat);
                FolderScanProgressing(this, e);
            }
        }

        #endregion PUBLIC_EVENTS

        #region PRIVATE_CONSTANTS

        #endregion PRIVATE_CONSTANTS

        #region PRIVATE_PROPERTIES

        /// <summary>
        /// Next value handed out as FileItem.MyID by addFilestoList; it starts at 1 and returns to
        /// 1 whenever the whole list is cleared, so IDs stay unique among the rows present.
        /// </summary>
        private int nextid;

        #endregion PRIVATE_PROPERTIES

        #region PROTECTED_CLASSES

        protected class BatchPurgeProgress // This is used to pass the ProgressChangedEventArgs.UserState object
        {
            #region PROTECTED_FIELDS

            /// <summary>
            /// Running tallies for the failed, purged and skipped files; StartPurgeProcess
            /// increments exactly one of them per file.
            /// </summary>
            public int failed = 0;
            public int finished = 0;
            public int skipped = 0;

            public string progtxt = "";
            public string status = "";

            /// <summary>
            /// The item just handled, whose row BkwrkrPurge_ProgressChanged updates.
            /// </summary>
            public FileItem citem = null;

            #endregion PROTECTED_FIELDS

            #region PROTECTED_METHODS

            /// <summary>
            /// Makes a shallow copy for each report. ReportProgress delivers to the UI thread
            /// asynchronously while the worker keeps changing the original, so each report needs
            /// its own counts and texts; the FileItem reference is still shared.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }

            #endregion PROTECTED_METHODS
        }

        #endregion PROTECTED_CLASSES

        #region PUBLIC_METHODS

        /// <summary>
        /// callingxrfpurge sets iscalledfromdwgpurge, which changes how running jobs lock the view
        /// and how completion is worded.
        /// </summary>
        public BatchPurgeController(MainWindow mainfrm, ListofXrefsController lstxrf, bool callingxrfpurge = false)
        {
            mainview = mainfrm;
            lvwColumnSorter = new ListViewColumnSorter();
            model = new BatchPurgeModel();
            view = new tabBatchPurge();
            listofxrefscntrl = lstxrf;
            iscalledfromdwgpurge = callingxrfpurge;
            dictInfoText = PurgeSettingsFiles.dictInfoText;
            nextid = 1;
            // Must run after the fields above are set: addcolumns fills the model's option lists,
            // which adddelegates and resetStatusLabel then query through model.getOption.
            Initialize();
        }

        public tabBatchPurge getMyView()
        {
            return view;
        }

        public BatchPurgeModel getModel()
        {
            return model;
        }

        #endregion PUBLIC_METHODS

        #region PRIVATE_METHODS

        private void Initialize()
        {
            addcolumns();
            adddelegates();
        }

        /// <summary>
        /// Hooks view and model events to this controller, binds the version combo, and sets the
        /// texts of buttons and context menu entries; since handlers are added with +=, a second
        /// call would attach each one twice.
        /// </summary>
        private void adddelegates()
        {
            view.getPurgeButton().Click += new EventHandler(PurgeButton_Click);
            view.getBrowseFileButton().Click += new EventHandler(BrowseFile_Click);
            view.getBrowseFolderButton().Click += new EventHandler(BrowseFolder_Click);
            view.getCheckPastedFldrBtn().Click += new EventHandler(FolderPastedPath_Click);
            view.getRemoveAll().Click += new EventHandler(Menuremoveall_Click);
            view.getCancelBtn().Click += new EventHandler(CancelButton_Click);
            view.getShowDwgInfoBtn().Click += new EventHandler(Menushowfileinfo_Click);

            // Starts in the model's idle state; later changes arrive through
            // Model_PropertyChanged.
            view.getCancelBtn().Visible = model.CancelBtnVisible;

            // Binds the model's version dictionary, with the DwgVersion as Key and the displayed
            // name as Value; Version_SelectedValueChanged relies on each item being that
            // KeyValuePair.
            view.getCmbDwgVersion().DataSource = new BindingSource(model.DwgVersions, null);
            view.getCmbDwgVersion().DisplayMember = "Value";
            view.getCmbDwgVersion().ValueMember = "Key";
            // Model and combo stay in sync both ways: a model version change sets SelectedValue,
            // and the SelectedValueChanged that follows writes SaveVersion back.
            model.DwgVersionChanged += new BatchPurgeModel.VersionChanged(Model_DwgVersionChanged);
            model.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Model_PropertyChanged);
            view.getCmbDwgVersion().SelectedValueChanged += new System.EventHandler(Version_SelectedValueChanged);

            // Pressing Return in the path box scans that folder, the same as the check button.
            view.getTxtPastdFldr().KeyUp += new KeyEventHandler(BatchPurgeController_KeyUp);
            view.getFilesListView().DoubleClick += new EventHandler(BatchPurgeController_DoubleClick);
            view.getFilesListView().DragEnter += new DragEventHandler(BatchPurgeController_DragEnter);
            view.getFilesListView().DragDrop += new DragEventHandler(BatchPurgeController_DragDrop);
            view.getFilesListView().ListViewItemSorter = lvwColumnSorter;
            view.getFilesListView().ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(BatchPurgeController_ColumnClick);

            // Routes the folder-count messages from ProcessDirectory to the view.
            FolderScanProgressing += new FolderScanHandler(view.CurrentProcessProgressing);

            resetStatusLabel();

            // The xref tab's add button feeds existing xref paths back into this batch list.
            listofxrefscntrl.getMyView().getBtnAddXref().Click += new EventHandler(BtnAddXreftoBatchList_Click);

            // Context menu entries are looked up by item name, so each name used here must exist
            // in the view's menu.
            ToolStripMenuItem mnuPurge = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripItemsToPurge"];
            mnuPurge.DropDownOpening += new System.EventHandler(MnuPurge_DropDownOpening);

            ToolStripMenuItem mnuSelectFiles = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripSelectDrawings"];
            // The Select Drawings and Select Folder entries reuse the browse button handlers, and
            // further down they also copy those buttons' texts.
            mnuSelectFiles.Click += new EventHandler(BrowseFile_Click);

            ToolStripMenuItem mnuSelectFldr = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripSelectFolder"];
            mnuSelectFldr.Click += new EventHandler(BrowseFolder_Click);

            ToolStripMenuItem mnuremove1 = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveItem"];
            mnuremove1.Click += new EventHandler(Menuremoveitem_Click);

            ToolStripMenuItem mnuremove2 = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveAll"];
            mnuremove2.Click += new EventHandler(Menuremoveall_Click);

            ToolStripMenuItem mnuremove3 = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveAllPurged"];
            mnuremove3.Click += new EventHandler(Menuremoveallpurged_Click);

            ToolStripMenuItem mnuremove4 = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripRemoveAllFailed"];
            mnuremove4.Click += new EventHandler(Menuremoveallfailed_Click);

            ToolStripMenuItem mnushowinfo = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripShowFileInfo"];
            mnushowinfo.Click += new EventHandler(Menushowfileinfo_Click);

            ToolStripMenuItem mnuResults = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripExportResults"];
            mnuResults.DropDownItems["toolstripExportCSV"].Click += new EventHandler(MenuexportCSV_Click);
            mnuResults.DropDownItems["toolstripExportTAB"].Click += new EventHandler(MenuexportTAB_Click);

            ToolStripMenuItem tlstpHelp = (ToolStripMenuItem)view.getRightClickMenu().Items["toolstripHelp"];
            tlstpHelp.Click += new EventHandler(MenuHelp_Click);

            // Button and combo texts and tooltips come from the dialog tag settings; the menu
            // copies the two browse button texts only after these are set.
            UpdateControlText(view.getPurgeButton(), enumBatchDialogTags.btnPurge);
            UpdateControlText(view.getBrowseFileButton(), enumBatchDialogTags.btnSelectFiles);
            UpdateControlText(view.getBrowseFolderButton(), enumBatchDialogTags.btnSelectFolder);
            UpdateControlText(view.getCmbDwgVersion(), enumBatchDialogTags.cmbVersion);
            UpdateControlText(view.getTxtPastdFldr(), enumBatchDialogTags.txtbxSearchPath);
            UpdateControlText(view.getCheckPastedFldrBtn(), enumBatchDialogTags.btnSearchFolder);
            UpdateControlText(view.getRemoveAll(), enumBatchDialogTags.btnRemoveAll);
            UpdateControlText(view.getShowDwgInfoBtn(), enumBatchDialogTags.btnShowPurgeInfo);
            UpdateControlText(view.getCancelBtn(), enumBatchDialogTags.btnCancel);
            UpdateControlText(view.getCloseBtn(), enumBatchDialogTags.btnClose);

            mnuSelectFiles.Text = view.getBrowseFileButton().Text;
            mnuSelectFldr.Text = view.getBrowseFolderButton().Text;

            // The remaining menu texts come from the info text table.
            mnuPurge.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info7];
            mnuremove1.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info41];
            mnuremove2.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info42];
            mnuResults.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info43];
            mnuremove3.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info52];
            mnuremove4.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info53];
            mnushowinfo.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info54];
            tlstpHelp.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info55];
        }

        /// <summary>
        /// Shows the empty-list hint only when no files are listed, then refreshes the three option
        /// labels and clears the current-process text.
        /// </summary>
        private void resetStatusLabel()
        {
            if (model.FileItemsCol.Count < 1)
            {
                view.getStatusLabelDwgInfo().Text = dictInfoText[enumBatchInfoTexts.Info8]; // From File Menu -> Select Drawings
            }
            setStatusTextAndColor(view.getStatusLabelDirctryInfo(), enumBatchPurgeGeneralTags.IncludeSubdir); // Include Subdirectories
            setStatusTextAndColor(view.getStatusLabelSaveInfo(), model.SaveOption); // Overwrite Drawing
            setStatusTextAndColor(view.getStatusLabelSkipPurgedInfo(), enumBatchPurgeGeneralTags.SkipFilesPurged); // Skip Purged
            view.getStatusLabelCrntProcess().Text = "";
        }

        /// <summary>
        /// Clicking the column already sorted flips between ascending and descending; clicking
        /// another column sorts it ascending. Sort() then reorders the rows through
        /// lvwColumnSorter.
        /// </summary>
        private void BatchPurgeController_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                    lvwColumnSorter.Order = SortOrder.Descending;
                else
                    lvwColumnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }
            view.getFilesListView().Sort();
        }

        /// <summary>
        /// Sets a control's text and tooltip from the dialog info stored for its tag.
        /// </summary>
        private void UpdateControlText(Control cntl, enumBatchDialogTags tag)
        {
            BelneNor.Models.DialogTag tmptag = XMLFunctions.getDialogInfo(tag);
            cntl.Text = tmptag.Text;
            view.getToolTip().SetToolTip(cntl, tmptag.ToolTip);
        }

        /// <summary>
        /// Reads the second-level nodes of the xref tree, whose texts are xref paths as built by
        /// CreateXrefTree, keeps only paths that exist, and drops repeats.
        /// </summary>
        private void BtnAddXreftoBatchList_Click(object sender, EventArgs e)
        {
            // Take the Paths from the TreeView and add them to the Batch List
            List<string> tmplist = new List<string>();
            foreach (TreeNode nd in listofxrefscntrl.getMyView().getXrefTree().Nodes)
            {
                foreach (TreeNode subnd in nd.Nodes)
                {
                    if (File.Exists(subnd.Text) && !tmplist.Contains(subnd.Text))
                    {
                        tmplist.Add(subnd.Text);
                    }
                }
            }
            // Clears the old list first, so afterwards the batch holds only these xrefs.
            removeallitemsfromlistview();

            updateinfo(addFilestoList(tmplist.ToArray()), true);
        }

        /// <summary>
        /// Splits a drop into .dwg files and folders; the extension is compared in lower case, so
        /// .DWG also counts. Files are added at once, and each folder starts its own background
        /// scan.
        /// </summary>
        private void BatchPurgeController_DragDrop(object sender, DragEventArgs e)
        {
            string[] mymixedlist = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            var filelist = mymixedlist.Where(xx => Path.GetExtension(xx).ToLower() == ".dwg");
            var directlist = mymixedlist.Where(xx => Directory.Exists(xx));

            updateinfo(addFilestoList(filelist.ToArray()), true);

            foreach (string itm in directlist.ToArray())
            {
                Scanfolder(itm);
            }
        }

        /// <summary>
        /// Accepts only file-drop data, which DragDrop then reads as a string array.
        /// </summary>
        private void BatchPurgeController_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true)
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Creates the list view columns and the model's option lists from the XML tags. Columns go
        /// in the order main tags, purge tags, then the hidden MyID column, and each column is
        /// named after its tag's enum name; sub-items are later found by that name.
        /// </summary>
        private void addcolumns()
        {
            // Row colours for purged and failed files, read from settings in HTML colour notation.
            model.PurgeColor = CreateColorfromText(XMLFunctions.getValue("ColorSuccess", true));
            model.FailedColor = CreateColorfromText(XMLFunctions.getValue("ColorFailed", true));

            foreach (BelneNor.Models.Options<enumMainTags> itm in XMLFunctions.getTags<enumMainTags>(true))
            {
                itm.SelectionChanged += new BelneNor.Models.Options<enumMainTags>.MySelectionChanged(maintag_SelectionChanged);
                // A width of 0 hides the column of an option that is not selected;
                // Option_SelectionChanged and maintag_SelectionChanged toggle it between 0 and 100.
                addcolumn(itm.MyTag.ToString(), itm.Text, (itm.IsSelected ? 100 : 0), true);
                model.MainOptions.Add(itm);
            }

            foreach (BelneNor.Models.Options<enumPurgeTags> itm in XMLFunctions.getTags<enumPurgeTags>(true))
            {
                itm.SelectionChanged += new BelneNor.Models.Options<enumPurgeTags>.MySelectionChanged(Option_SelectionChanged);
                addcolumn(itm.MyTag.ToString(), itm.Text, (itm.IsSelected ? 100 : 0), false);
                model.PurgeOptions.Add(itm);
            }

            // A width of 0 keeps the ID column hidden, and no option ever toggles it.
            addcolumn(myid, myid, 0, true);

            foreach (BelneNor.Models.Options<enumBatchPurgeGeneralTags> itm in XMLFunctions.getTags<enumBatchPurgeGeneralTags>(true))
            {
                itm.SelectionChanged += new BelneNor.Models.Options<enumBatchPurgeGeneralTags>.MySelectionChanged(Option_SelectionChanged);
                model.GeneralOptions.Add(itm);

                // A general option that has a quick checkbox in the toolbar gives it its state,
                // tooltip and tag; the tag lets BatchPurgeController_CheckedChanged find the
                // option again.
                if (view.getChkQuick(itm.MyTag) != null)
                {
                    view.getChkQuick(itm.MyTag).Checked = itm.IsSelected;
                    view.getChkQuick(itm.MyTag).Tag = itm.MyTag;
                    view.getToolTip().SetToolTip(view.getChkQuick(itm.MyTag), itm.Text);
                    view.getChkQuick(itm.MyTag).CheckedChanged += new System.EventHandler(BatchPurgeController_CheckedChanged);
                }
            }
            
            // Save options get no column; a change to one sets model.SaveOption.
            foreach (BelneNor.Models.Options<enumDrawingSaveOptions> itm in XMLFunctions.getTags<enumDrawingSaveOptions>(true))
            {
                itm.SelectionChanged += new BelneNor.Models.Options<enumDrawingSaveOptions>.MySelectionChanged(Option_SelectionChanged);
                model.SaveOptions.Add(itm);
            }
        }

        /// <summary>
        /// Scans the typed folder, or shows a one-second tooltip on the box if the folder doesn't
        /// exist.
        /// </summary>
        private void FolderPastedPath_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(view.getTxtPastdFldr().Text))
            {
                Scanfolder(view.getTxtPastdFldr().Text);
            }
            else
            {
                view.getToolTip().Show(dictInfoText[enumBatchInfoTexts.Info9], view.getTxtPastdFldr(), 1000);
            }
        }

        /// <summary>
        /// Mirrors model properties into the view. CancelBtnVisible true means a purge or scan is
        /// running: Cancel replaces Close, and unless iscalledfromdwgpurge is set, the purge
        /// button, toolbar, context menu, dropping and two status labels stay off until the flag
        /// goes false.
        /// </summary>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "LastAccsdPath":
                    {
                        view.getTxtPastdFldr().Text = model.LastAccsdPath;
                        break;
                    }
                case "CancelBtnVisible":
                    {
                        view.getCancelBtn().Visible = model.CancelBtnVisible;
                        view.getCloseBtn().Visible = !model.CancelBtnVisible;

                        if (!iscalledfromdwgpurge)
                        {
                            view.getPurgeButton().Enabled = !model.CancelBtnVisible; // Purge Button
                            view.getToolBarPanel().Enabled = !model.CancelBtnVisible;
                            view.getContextMenu().Enabled = !model.CancelBtnVisible;
                            view.getFilesListView().AllowDrop = !model.CancelBtnVisible;
                            view.getStatusLabelDirctryInfo().Visible = !model.CancelBtnVisible;
                            view.getStatusLabelSkipPurgedInfo().Visible = !model.CancelBtnVisible;
                        }
                        break;
                    }
                case "SaveOption":
                    {
                        setStatusTextAndColor(view.getStatusLabelSaveInfo(), model.SaveOption);
                        break;
                    }
            }
        }

        /// <summary>
        /// Only requests cancellation; the worker checks CancellationPending between files or
        /// folders and stops there, and its RunWorkerCompleted then resets the state.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (bkwrkrCurrent != null)
            {
                bkwrkrCurrent.CancelAsync();
            }
        }

        /// <summary>
        /// Rebuilds the purge option submenu each time it opens, so the check marks show the
        /// options' current state; each entry carries its option object in Tag.
        /// </summary>
        private void MnuPurge_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripMenuItem tlstp = (ToolStripMenuItem)sender;
            tlstp.DropDownItems.Clear();
            foreach (BelneNor.Models.Options<enumPurgeTags> itm in model.PurgeOptions)
            {
                ToolStripMenuItem tmpitem = new ToolStripMenuItem();
                tmpitem.Text = itm.Text;
                tmpitem.Tag = itm;
                tmpitem.Checked = itm.IsSelected;
                tmpitem.Click += new EventHandler(Drpmenu_Click);
                tlstp.DropDownItems.Add(tmpitem);
            }
        }

        /// <summary>
        /// Checked still holds the state from when the menu opened, so its negation becomes the new
        /// state. Option_SelectionChanged, subscribed to each purge option in addcolumns, resizes
        /// the column and stores the choice.
        /// </summary>
        private void Drpmenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmpmenu = (ToolStripMenuItem)sender;
            ((BelneNor.Models.Options<enumPurgeTags>)tmpmenu.Tag).IsSelected = !tmpmenu.Checked;
        }

        /// <summary>
        /// Finds the general option by the tag stored on the checkbox in addcolumns and copies the
        /// check state into it.
        /// </summary>
        void BatchPurgeController_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox tmpchk = (System.Windows.Forms.CheckBox)sender;
            var tmpitem = model.GeneralOptions.Where(c => c.MyTag == (enumBatchPurgeGeneralTags)tmpchk.Tag).First();
            tmpitem.IsSelected = tmpchk.Checked;
        }

        private void Model_DwgVersionChanged(Autodesk.AutoCAD.DatabaseServices.DwgVersion mytag)
        {
            view.getCmbDwgVersion().SelectedValue = mytag;
        }

        /// <summary>
        /// Casts the selected item to the KeyValuePair bound in adddelegates and stores its
        /// DwgVersion key as the save version.
        /// </summary>
        private void Version_SelectedValueChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ComboBox cmb = (System.Windows.Forms.ComboBox)sender;
            model.SaveVersion = ((KeyValuePair<Autodesk.AutoCAD.DatabaseServices.DwgVersion, string>)cmb.SelectedItem).Key;
        }

        /// <summary>
        /// Shows or hides the purge result column (width 100 or 0) and saves the selection to
        /// settings; ExportResults with ExportOnlySelected treats a width of 0 as hidden.
        /// </summary>
        void Option_SelectionChanged(enumPurgeTags mytag)
        {
            BelneNor.Models.Options<enumPurgeTags> tmpitm = model.getOption(mytag);
            view.getFilesListView().Columns[mytag.ToString()].Width = tmpitm.IsSelected ? 100 : 0;
            XMLFunctions.setTags(mytag, tmpitm.IsSelected, true);
        }

        /// <summary>
        /// The same show or hide toggle for the main information columns.
        /// </summary>
        private void maintag_SelectionChanged(enumMainTags mytag)
        {
            BelneNor.Models.Options<enumMainTags> tmpitm = model.getOption(mytag);
            view.getFilesListView().Columns[mytag.ToString()].Width = tmpitm.IsSelected ? 100 : 0;
            XMLFunctions.setTags(mytag, tmpitm.IsSelected, true);
        }

        /// <summary>
        /// Setting Checked to the value it already holds raises no CheckedChanged, so the sync
        /// between checkbox and option ends after one round. The status labels are redrawn because
        /// three of them show general options.
        /// </summary>
        private void Option_SelectionChanged(enumBatchPurgeGeneralTags mytag)
        {
            BelneNor.Models.Options<enumBatchPurgeGeneralTags> tmpitm = model.getOption(mytag);
            if (view.getChkQuick(mytag) != null)
            {
                view.getChkQuick(mytag).Checked = tmpitm.IsSelected;
            }
            XMLFunctions.setTags(mytag, tmpitm.IsSelected, true);

            resetStatusLabel();
        }

        /// <summary>
        /// Whichever save option raised the change becomes model.SaveOption, whatever its new
        /// selected state.
        /// </summary>
        private void Option_SelectionChanged(enumDrawingSaveOptions mytag)
        {
            BelneNor.Models.Options<enumDrawingSaveOptions> tmpitm = model.getOption(mytag);
            model.SaveOption = mytag;
            XMLFunctions.setTags(mytag, tmpitm.IsSelected, true);
        }

        private void Menuremoveallpurged_Click(object sender, EventArgs e)
        {
            removepurgedfailed(enumDrawingResult.Purged);
        }

        private void Menuremoveall_Click(object sender, EventArgs e)
        {
            removeallitemsfromlistview();
        }

        /// <summary>
        /// Walks the selection from the end so removals don't shift indices still to be read. Each
        /// model item is found by the row's MyID, since sorting means a row index can't be trusted.
        /// The count selected at the start is reported as removed.
        /// </summary>
        private void Menuremoveitem_Click(object sender, EventArgs e)
        {
            int origval = view.getFilesListView().SelectedItems.Count;

            for (int i = view.getFilesListView().SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem lst = view.getFilesListView().Items[view.getFilesListView().SelectedItems[i].Index];
                var obj = model.FileItemsCol.Where(c => c.MyID == int.Parse(lst.SubItems[myid].Text)).First();
                model.FileItemsCol.Remove(obj);
                view.getFilesListView().Items.Remove(lst);
            }

            updateinfo(origval, false);
        }

        /// <summary>
        /// Opens Explorer with the first selected drawing highlighted, using the text of the path
        /// column.
        /// </summary>
        private void BatchPurgeController_DoubleClick(object sender, EventArgs e)
        {
            if (view.getFilesListView().SelectedItems.Count != 0)
                Process.Start(new ProcessStartInfo("explorer.exe", "/select, " + view.getFilesListView().SelectedItems[0].SubItems[enumMainTags.DwgPath.ToString()].Text));
        }

        private void BatchPurgeController_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (Directory.Exists(view.getTxtPastdFldr().Text))
                {
                    Scanfolder(view.getTxtPastdFldr().Text);
                }
                else
                {
                    view.getToolTip().Show(dictInfoText[enumBatchInfoTexts.Info9], view.getTxtPastdFldr(), 1000);
                }
            }
        }

        private void MenuHelp_Click(object sender, EventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://drawingtools.example/help/dwg-purge"));
        }

        /// <summary>
        /// Exports the rows as comma-separated text; MenuexportTAB_Click does the same with tabs.
        /// </summary>
        private void MenuexportCSV_Click(object sender, EventArgs e)
        {
            ExportResults("Drawing Purge Results.csv",
                            "CSV (*.csv)|*.csv",
                            ",");
        }

        private void MenuexportTAB_Click(object sender, EventArgs e)
        {
            ExportResults("Drawing Purge Results.txt",
                            "TXT (*.txt)|*.txt",
                            "\t");
        }

        /// <summary>
        /// Builds a text report for the focused row. For purged files, each column header is padded
        /// with dots and paired by position with the sub-item at the same index; other results show
        /// only the name and the result.
        /// </summary>
        private void Menushowfileinfo_Click(object sender, EventArgs e)
        {
            if (view.getFilesListView().SelectedItems.Count != 0)
            {
                ListViewItem itm = view.getFilesListView().FocusedItem;
                var obj = model.FileItemsCol.Where(c => c.MyID == int.Parse(itm.SubItems[myid].Text)).First();
                string msg = "Drawing Purge Results\n-----------------------------------------------\n";
                int itmcount = 0;
                for (int i = 0; i < view.getFilesListView().Columns.Count; i++)
                {
                    if (view.getFilesListView().Columns[i].Text.Length > itmcount)
                        itmcount = view.getFilesListView().Columns[i].Text.Length;
                }

                // PadRight takes a total width: with a longest header of 10 characters, itmcount
                // becomes 60, and a 4-character header is padded to 56.
                itmcount += 50;

                switch (obj.MyResult)
                {
                    case enumDrawingResult.NotPurged:
                        {
                            msg += obj.getMainItem(enumMainTags.DwgName).Info + "\n" + obj.MyResult;
                            break;
                        }
                    case enumDrawingResult.Purged:
                        {
                            int pos = 0;
                            foreach (ListViewItem.ListViewSubItem sitm in itm.SubItems)
                            {
                                //Process each Value
                                msg += "\n" + view.getFilesListView().Columns[pos].Text.PadRight(itmcount - view.getFilesListView().Columns[pos].Text.Length, '.') + "\t| " + sitm.Text;
                                pos++;
                            }
                            break;
                        }
                    case enumDrawingResult.Failed:
                        {
                            msg += obj.getMainItem(enumMainTags.DwgName).Info + "\n" + obj.MyResult;
                            break;
                        }
                }
                MessageBox.Show(msg, "Drawing Purge Results", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void Menuremoveallfailed_Click(object sender, EventArgs e)
        {
            removepurgedfailed(enumDrawingResult.Failed);
        }

        /// <summary>
        /// Validation comes first, and an empty list only shows a tooltip. Otherwise the xref tree
        /// is reset, the bar gets one step per file because ReportProgress passes the file position
        /// rather than a percentage, and the purge worker starts.
        /// </summary>
        private void PurgeButton_Click(object sender, EventArgs e)
        {
            if (CheckValidFailed())
            {
                return;
            }

            if (model.FileItemsCol.Count > 0)
            {
                listofxrefscntrl.resetTree();
                bkwrkrCurrent = startbworkerPurge();
                model.CancelBtnVisible = true;
                view.getProgressBar().Minimum = 0;
                view.getProgressBar().Maximum = model.FileItemsCol.Count;
                view.getProgressBar().Text = string.Format("{0} 1 of {1}", dictInfoText[enumBatchInfoTexts.Info14], model.FileItemsCol.Count);
                bkwrkrCurrent.RunWorkerAsync();
            }
            else
            {
                view.getToolTip().Show(dictInfoText[enumBatchInfoTexts.Info10], view.getLblDummy(), 1500); // Please Add Drawings to the Batch List
            }
        }

        /// <summary>
        /// Worker for one purge run, with cancellation and progress reporting turned on.
        /// </summary>
        private BackgroundWorker startbworkerPurge()
        {
            BackgroundWorker bkwrk = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bkwrk.DoWork += new DoWorkEventHandler(BkwrkrPurge_DoWork);
            bkwrk.ProgressChanged += new ProgressChangedEventHandler(BkwrkrPurge_ProgressChanged);
            bkwrk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BkwrkrPurge_RunWorkerCompleted);

            return bkwrk;
        }

        /// <summary>
        /// Runs on the UI thread for each handled file. A purged file gets every purge count plus
        /// its new size, time, xrefs, version and status copied into its row, with the success
        /// colour. Any other result, including a skipped file that failed earlier, updates only the
        /// status and gets the failure colour.
        /// </summary>
        void BkwrkrPurge_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BatchPurgeProgress info = (BatchPurgeProgress)e.UserState;
            // Value is the file position: with 3 files the bar reads 1, 2 and then 3 of Maximum 3.
            view.getProgressBar().Value = e.ProgressPercentage;
            view.getProgressBar().Text = info.progtxt;
            view.getStatusLabelDwgInfo().Text = info.status;
            int tmpid = info.citem.MyID;
            if (info.citem.MyResult == enumDrawingResult.Purged)
            {
                foreach (BelneNor.Models.Item<enumPurgeTags> itm in info.citem.PurgeItems)
                {
                    // Copy the Stats from the Purge
                    updatelistviewinfo(tmpid, itm.myTag, info.citem.getPurgeItem(itm.myTag).Info);
                }

                updatelistviewinfo(tmpid, enumMainTags.DwgNewSize, info.citem.getMainItem(enumMainTags.DwgNewSize).Info);
                updatelistviewinfo(tmpid, enumMainTags.DwgTime, info.citem.getMainItem(enumMainTags.DwgTime).Info);
                updatelistviewinfo(tmpid, enumMainTags.DwgXrefs, info.citem.getMainItem(enumMainTags.DwgXrefs).Info);
                updatelistviewinfo(tmpid, enumMainTags.DwgVersion, info.citem.getMainItem(enumMainTags.DwgVersion).Info);
                updatelistviewinfo(tmpid, enumMainTags.DwgStatus, info.citem.getMainItem(enumMainTags.DwgStatus).Info);

                updatelistviewdisplay(tmpid, true);
            }
            else
            {
                // Just report the Fail
                updatelistviewinfo(tmpid, enumMainTags.DwgStatus, info.citem.getMainItem(enumMainTags.DwgStatus).Info);
                updatelistviewdisplay(tmpid, false);
            }
        }

        /// <summary>
        /// e.Result is the bool returned by StartPurgeProcess: true when every file was handled,
        /// false when cancelled. On success the xref tree is built if that option is on. Either way
        /// CancelBtnVisible goes false, which unlocks the view.
        /// </summary>
        void BkwrkrPurge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((bool)e.Result)
            {
                if (model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected)
                {
                    CreateXrefTree();
                }

                if (!iscalledfromdwgpurge)
                {
                    view.getProgressBar().Text = dictInfoText[enumBatchInfoTexts.Info1]; //"Process Complete";
                }
                else
                {
                    view.getProgressBar().Text = string.Format("{0}, {1}", dictInfoText[enumBatchInfoTexts.Info1], dictInfoText[enumBatchInfoTexts.Info72]); //"Process Complete";
                }
                view.getStatusLabelCrntProcess().Text = dictInfoText[enumBatchInfoTexts.Info1]; //"Process Complete";
            }
            else
            {
                view.getProgressBar().Text = dictInfoText[enumBatchInfoTexts.Info2]; // "Process Terminated";
                view.getStatusLabelCrntProcess().Text = dictInfoText[enumBatchInfoTexts.Info2]; // "Process Terminated";
            }
            model.CancelBtnVisible = false;
        }

        /// <summary>
        /// Runs on the worker thread, and its result reaches BkwrkrPurge_RunWorkerCompleted.
        /// </summary>
        void BkwrkrPurge_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bkwrk = (BackgroundWorker)sender;
            e.Result = StartPurgeProcess(bkwrk);
        }

        /// <summary>
        /// Purges the files in list order, counting positions from 1. Cancellation is checked
        /// before each file, so a file already started is finished first. With SkipFilesPurged on,
        /// files already purged or failed are only counted as skipped. An exception from one file
        /// marks it failed with the exception message, and the loop goes on. A report is sent after
        /// every file.
        /// </summary>
        private bool StartPurgeProcess(BackgroundWorker wrkr)
        {
            int pos = 1;
            BatchPurgeProgress mainprog = new BatchPurgeProgress();
            foreach (FileItem itm in model.FileItemsCol)
            {
                if (wrkr.CancellationPending)
                {
                    return false;
                }
                mainprog.progtxt = string.Format("{0} {1} of {2} : {3}",
                                    dictInfoText[enumBatchInfoTexts.Info14],
                                    pos,
                                    model.FileItemsCol.Count,
                                    itm.getMainItem(enumMainTags.DwgName).Info);
                try
                {
                    // Skip files that have already been purged or failed
                    if (model.getOption(enumBatchPurgeGeneralTags.SkipFilesPurged).IsSelected &&
                        ((itm.MyResult == enumDrawingResult.Purged) || (itm.MyResult == enumDrawingResult.Failed)))
                    {
                        mainprog.citem = itm;
                        mainprog.skipped++;
                    }
                    else
                    {
                        mainprog.citem = DoWork(itm, pos);
                        if (mainprog.citem.MyResult == enumDrawingResult.Purged)
                        {
                            mainprog.finished++;
                        }
                        else
                        {
                            mainprog.failed++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A drawing whose purge or save throws is reported as failed with the error.
                    itm.MyResult = enumDrawingResult.Failed;
                    itm.getMainItem(enumMainTags.DwgStatus).Info = ex.Message;
                    mainprog.citem = itm;
                    mainprog.failed++;
                }
                // Rebuilt after each file from the running totals, using the singular or plural
                // word according to the list size.
                mainprog.status = string.Format("{0} {1} :{2} | {3}:{4} | {5}:{6} | {7}:{8}",
                    dictInfoText[enumBatchInfoTexts.Info29],
                    (model.FileItemsCol.Count <= 1) ? dictInfoText[enumBatchInfoTexts.Info57] : dictInfoText[enumBatchInfoTexts.Info58],
                    model.FileItemsCol.Count,
                    dictInfoText[enumBatchInfoTexts.Info30],
                    mainprog.finished,
                    dictInfoText[enumBatchInfoTexts.Info31],
                    mainprog.skipped,
                    dictInfoText[enumBatchInfoTexts.Info32],
                    mainprog.failed);
                wrkr.ReportProgress(pos, mainprog.Clone());
                pos++;
            }
            return true;
        }

        /// <summary>
        /// Purges one drawing through PurgeFunctions and fills its result fields; pos keys its xref
        /// list. On success the drawing is saved unless DontSave is chosen, and on failure the text
        /// returned by BatchPurgeProcess becomes its status. The PurgeFunctions object is disposed
        /// when the method returns.
        /// </summary>
        private FileItem DoWork(FileItem itm, int pos)
        {
            using (BelneNor.Other.PurgeFunctions drwg = new BelneNor.Other.PurgeFunctions(itm))
            {
                Stopwatch stpwatch = new Stopwatch();
                stpwatch.Start();
                drwg.BatchPurgeProgressing += new BelneNor.Other.PurgeFunctions.PurgeProgressHandler(view.CurrentProcessProgressing);
                // Item1 says whether the purge succeeded, Item2 holds the failure text and Item3
                // the updated item.
                BelneNor.Other.Tuple<bool, string, FileItem> tmp = drwg.BatchPurgeProcess(model, itm);
                if (tmp.Item1)
                {
                    itm = tmp.Item3;
                    // Passed
                    itm.MyResult = enumDrawingResult.Purged;

                    // Get Xref's
                    if (model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected)
                    {
                        List<string> tmpxreflist = drwg.GetXrefList();
                        if (tmpxreflist.Count > 0)
                        {
                            // The key joins position and path, as in 3-<path>, so the same drawing
                            // listed twice still gets two keys.
                            listofxrefscntrl.getMyModel().XrefLists.Add(string.Format("{0}-{1}", pos, itm.getMainItem(enumMainTags.DwgPath).Info), tmpxreflist);
                            itm.getMainItem(enumMainTags.DwgXrefs).Info = string.Format("{0}:{1}", dictInfoText[enumBatchInfoTexts.Info28], tmpxreflist.Count);
                        }
                    }

                    // Create new Drawing Name
                    string dwgname = string.Format("{0}{1}.dwg",
                                                Path.GetFileNameWithoutExtension(itm.getMainItem(enumMainTags.DwgPath).Info),
                                                model.Suffix);
                    // Create Folder
                    string fldrname = Path.GetDirectoryName(itm.getMainItem(enumMainTags.DwgPath).Info);
                    // The save name is the source name plus model.Suffix, so plan.dwg with suffix
                    // _p becomes plan_p.dwg; with no suffix and the source folder, the original
                    // path is written over. A separate folder is used only if it exists; otherwise
                    // the source folder is kept.
                    if ((model.SaveOption == enumDrawingSaveOptions.SavetoDiffFolder) && (Directory.Exists(model.SavetoPath)))
                    {
                        fldrname = model.SavetoPath;
                    }

                    if (model.SaveOption != enumDrawingSaveOptions.DontSave)
                    {
                        // Save
                        itm.getMainItem(enumMainTags.DwgNewSize).Info = drwg.SaveDB(Path.Combine(fldrname, dwgname), model.SaveVersion, model.getOption(enumBatchPurgeGeneralTags.ChangeModDate).IsSelected);
                        // SaveDB's return value becomes the new size text, and the version column
                        // shows the display name of the version saved.
                        itm.getMainItem(enumMainTags.DwgVersion).Info = model.DwgVersions[model.SaveVersion];
                        itm.getMainItem(enumMainTags.DwgStatus).Info = dictInfoText[enumBatchInfoTexts.Info6];
                    }
                    else
                    {
                        itm.getMainItem(enumMainTags.DwgStatus).Info = dictInfoText[enumBatchInfoTexts.Info13];
                    }
                    stpwatch.Stop();
                    // The time covers purge and save, and integer division drops the fraction, so
                    // 2500 ms shows as 2 sec.
                    itm.getMainItem(enumMainTags.DwgTime).Info = string.Format("{0} sec", stpwatch.ElapsedMilliseconds / 1000);
                }
                else
                {
                    // Failed
                    itm.MyResult = enumDrawingResult.Failed;
                    itm.getMainItem(enumMainTags.DwgStatus).Info = tmp.Item2;
                }
                return itm;
            }
        }

        /// <summary>
        /// Worker for a folder scan; its progress messages are status strings, not percentages.
        /// </summary>
        private BackgroundWorker startbworkerFldr()
        {
            BackgroundWorker bkwrk = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bkwrk.ProgressChanged += new ProgressChangedEventHandler(BkwrkrSelectFiles_ProgressChanged);
            bkwrk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BkwrkrScanFolder_RunWorkerCompleted);
            bkwrk.DoWork += new DoWorkEventHandler(BkwrkrScanFolder_DoWork);
            return bkwrk;
        }

        private void BkwrkrSelectFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string info = (string)e.UserState;
            view.getStatusLabelDwgInfo().Text = info;
        }

        /// <summary>
        /// Scans the path passed to RunWorkerAsync, recursing only when IncludeSubdir is on; a
        /// fresh ProgrsMsg collects the files and counts for this scan.
        /// </summary>
        private void BkwrkrScanFolder_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bkwrk = (BackgroundWorker)sender;
            e.Result = ProcessDirectory((string)e.Argument, model.getOption(enumBatchPurgeGeneralTags.IncludeSubdir).IsSelected,
                                        new ProgrsMsg(), bkwrk);
        }

        /// <summary>
        /// Runs back on the UI thread: restores the bar style that Scanfolder set, ends the running
        /// state, reports how many drawings were found under LastAccsdPath, and adds them to the
        /// list.
        /// </summary>
        private void BkwrkrScanFolder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            view.getProgressBar().Style = ProgressBarStyle.Continuous;
            model.CancelBtnVisible = false;
            bkwrkrCurrent = null;
            List<string> tmp = (List<string>)e.Result;
            view.getStatusLabelCrntProcess().Text = string.Format("{0} {1} {2} {3}",
                                                        tmp.Count,
                                                        dictInfoText[enumBatchInfoTexts.Info58],
                                                        dictInfoText[enumBatchInfoTexts.Info59],
                                                        model.LastAccsdPath);
            int cnt = addFilestoList(tmp.ToArray());
            updateinfo(cnt, true);
        }

        /// <summary>
        /// Walks folders depth first, adding each .dwg file (extension compared in lower case) to
        /// the shared prog.files list and reporting a running summary per file. Any exception in a
        /// folder, such as denied access, counts it as failed and skips its remaining files and
        /// subfolders, while files already gathered are kept. Every level returns the same list, so
        /// the top call returns them all.
        /// </summary>
        private List<string> ProcessDirectory(string targetDirectory, bool include, ProgrsMsg prog, BackgroundWorker wrkr)
        {
            try
            {
                prog.successfldrindx++;
                var fileEntries = Directory.GetFiles(targetDirectory);

                // Cancellation is checked once per folder; a cancelled scan returns what it has
                // gathered so far, and RunWorkerCompleted still adds those files.
                if (wrkr.CancellationPending)
                {
                    return prog.files;
                }
                OnFolderScanProgressing(string.Format("{0} {1}: {2}", dictInfoText[enumBatchInfoTexts.Info69], dictInfoText[enumBatchInfoTexts.Info62], prog.successfldrindx));

                foreach (string fileName in fileEntries)
                {
                    if (Path.GetExtension(fileName).ToLower() == ".dwg")
                    {
                        prog.files.Add(fileName);
                        prog.dwgcount++;
                        wrkr.ReportProgress(0, string.Format("{0} {1} {2} | {3} : {4} {5} | {6}: {7} {8}",
                                                            prog.dwgcount,
                                                            (prog.dwgcount <= 1) ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info57] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info58],
                                                            PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info59],
                                                            PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info63],
                                                            prog.successfldrindx,
                                                            (prog.successfldrindx <= 1) ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info61] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info62],
                                                            PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info32],
                                                            prog.failedfldrindx,
                                                            (prog.failedfldrindx <= 1) ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info61] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info62]));
                    }
                }

                // Recurse into subdirectories of this directory.
                var subdirectoryEntries = Directory.GetDirectories(targetDirectory);
                if (include)
                {
                    foreach (string subdirectory in subdirectoryEntries)
                    {
                        ProcessDirectory(subdirectory, include, prog, wrkr);
                    }
                }
            }
            catch
            {
                prog.failedfldrindx++;
            }
            return prog.files;
        }

        private void BrowseFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                Scanfolder(fbd.SelectedPath);
            }
        }

        /// <summary>
        /// Starts a background scan of path and records it as LastAccsdPath; the bar switches to
        /// marquee because the file count is unknown until the scan ends.
        /// </summary>
        private void Scanfolder(string path)
        {
            view.getProgressBar().Style = ProgressBarStyle.Marquee;
            model.LastAccsdPath = path;
            bkwrkrCurrent = startbworkerFldr();
            model.CancelBtnVisible = true;
            view.getProgressBar().Text = string.Format("{0}: {1}", dictInfoText[enumBatchInfoTexts.Info69], model.LastAccsdPath);
            bkwrkrCurrent.RunWorkerAsync(path);
        }

        /// <summary>
        /// Multi-select dialog limited to .dwg files; the chosen files go straight into the list.
        /// </summary>
        private void BrowseFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog myfileListingTool = new OpenFileDialog())
            {
                myfileListingTool.Title = "Select Drawing File To Read";
                myfileListingTool.Multiselect = true;
                myfileListingTool.Filter = "AutoCAD Drawing File *.dwg|*.dwg";

                if (myfileListingTool.ShowDialog() == DialogResult.OK)
                {
                    updateinfo(addFilestoList(myfileListingTool.FileNames), true);
                }
            }
        }

        /// <summary>
        /// Adds files as new FileItems and rows, giving each the next ID, and returns how many were
        /// added. With ClearSelection on, the old list is removed first. An empty array only writes
        /// a nothing-found message and returns 0. LastAccsdPath becomes the folder of the first
        /// file. A file already listed is added again as another row with a new ID.
        /// </summary>
        public int addFilestoList(string[] files)
        {
            if (model.getOption(enumBatchPurgeGeneralTags.ClearSelection).IsSelected)
            {
                removeallitemsfromlistview();
            }

            if (files.Length == 0)
            {
                view.getStatusLabelCrntProcess().Text = string.Format("{0} {1} {2}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info58], PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info68],model.LastAccsdPath);
                return 0;
            }

            model.LastAccsdPath = Path.GetDirectoryName(files[0]);
            view.getStatusLabelCrntProcess().Text = string.Format("{0} {1} {2} {3} {4}", files.Length,
                                                    files.Length <= 1 ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info57] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info58],
                                                    PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info33],
                                                    PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info60],
                                                    model.LastAccsdPath);
            view.getProgressBar().Text = string.Format("{0} {1} {2}....", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info35],
                                                    files.Length,
                                                    files.Length <= 1 ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info57] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info58]);
            view.getProgressBar().Minimum = 0;
            view.getProgressBar().Maximum = files.Length;
            // BeginUpdate and EndUpdate hold back repainting while rows are added, and the bar
            // steps once per file.
            view.getFilesListView().BeginUpdate();
            // adding the files
            int pos = 0;
            foreach (string fileName in files)
            {
                pos++;
                FileItem tmpitem = new FileItem(fileName);
                tmpitem.MyID = nextid++;
                model.FileItemsCol.Add(tmpitem);
                
                CreateListViewItem(tmpitem);
                view.getProgressBar().Value = pos;
            }
            view.getFilesListView().EndUpdate();

            return files.Length;
        }

        /// <summary>
        /// Clears rows and model items together, restarts IDs at 1, then shows the empty-list
        /// texts.
        /// </summary>
        private void removeallitemsfromlistview()
        {
            view.getFilesListView().Items.Clear();
            model.FileItemsCol.Clear();
            nextid = 1;
            updateinfo(model.FileItemsCol.Count, false);
            resetStatusLabel();
        }

        /// <summary>
        /// Main information columns are left-aligned and purge count columns centred.
        /// </summary>
        private void addcolumn(string tag, string header, int colwidth, bool ismainitem)
        {
            if (ismainitem)
            {
                view.getFilesListView().Columns.Add(tag, header, colwidth, HorizontalAlignment.Left, 20);
            }
            else
            {
                view.getFilesListView().Columns.Add(tag, header, colwidth, HorizontalAlignment.Center, 20);
            }
        }

        /// <summary>
        /// Finds the row whose hidden ID equals id and sets the sub-item named after col, an
        /// enumMainTags or enumPurgeTags value; First throws if no row has that ID.
        /// </summary>
        private void updatelistviewinfo<T>(int id, T col, string msg)
        {
            var obj = view.getFilesListView().Items.Cast<ListViewItem>().Where(c => c.SubItems[myid].Text == id.ToString()).First();
            obj.SubItems[col.ToString()].Text = msg;
        }

        /// <summary>
        /// Removes every item whose result equals tag from both model and view. The matches are
        /// copied with ToList first, so FileItemsCol can change inside the loop. The status shows
        /// the count removed, and only when something was removed.
        /// </summary>
        private void removepurgedfailed(enumDrawingResult tag)
        {
            IEnumerable<ListViewItem> tmplvwItems = view.getFilesListView().Items.Cast<ListViewItem>();
            List<FileItem> tmpcol = model.FileItemsCol.Where(c => c.MyResult == tag).ToList();

            foreach (FileItem itm in tmpcol)
            {
                model.FileItemsCol.Remove(itm);

                var tmpitem = tmplvwItems.Where(c => c.SubItems[myid].Text == itm.MyID.ToString()).First();
                view.getFilesListView().Items.Remove(tmpitem);
            }
            if (tmpcol.Count > 0)
                updateinfo(tmpcol.Count, false);
        }

        /// <summary>
        /// Scrolls the row into view and marks it: image 1 and the purge colour on success, image 2
        /// and the failure colour otherwise; new rows start with image 0.
        /// </summary>
        private void updatelistviewdisplay(int id, bool sucs = true)
        {
            var obj = view.getFilesListView().Items.Cast<ListViewItem>().Where(c => c.SubItems[myid].Text == id.ToString()).First();
            obj.EnsureVisible();
            obj.ImageIndex = (sucs ? 1 : 2);
            obj.BackColor = (sucs ? model.PurgeColor : model.FailedColor);
        }

        private ListViewItem.ListViewSubItem CreateSubItems(string name, string txt)
        {
            return new ListViewItem.ListViewSubItem() { Name = name, Text = txt };
        }

        /// <summary>
        /// Builds a row with one named sub-item per main tag, one empty sub-item per purge item,
        /// and the ID last; names match the column names, so lookups by name work. The array has
        /// room for one purge item per enumPurgeTags value, and the first sub-item also becomes the
        /// row's main text.
        /// </summary>
        private void CreateListViewItem(FileItem fileitem)
        {
            ListViewItem.ListViewSubItem[] subItems = new ListViewItem.ListViewSubItem[Enum.GetNames(typeof(enumMainTags)).Length + Enum.GetNames(typeof(enumPurgeTags)).Length + 1];
            int i = 0;
            foreach (enumMainTags itm in Enum.GetValues(typeof(enumMainTags)))
            {
                subItems[i] = CreateSubItems(itm.ToString(), fileitem.getMainItem(itm).Info);
                i++;
            }

            foreach (BelneNor.Models.Item<enumPurgeTags> itm in fileitem.PurgeItems)
            {
                subItems[i] = CreateSubItems(itm.myTag.ToString(), "");
                i++;
            }

            subItems[i] = CreateSubItems(myid, fileitem.MyID.ToString());

            ListViewItem i1 = new ListViewItem(subItems, 0);
            view.getFilesListView().Items.Add(i1);
        }

        /// <summary>
        /// Shows the option's text with √ when it is selected or X when not, and greys it when not
        /// selected.
        /// </summary>
        private void setStatusTextAndColor(ToolStripStatusLabel me, enumBatchPurgeGeneralTags tag)
        {
            bool tmpselected = model.getOption(tag).IsSelected;
            me.Text = string.Format("{0}: {1}", model.getOption(tag).Text, (tmpselected) ? "√" : "X");
            me.ForeColor = (tmpselected) ? Color.Black : Color.Gray;
        }

        /// <summary>
        /// The save option version shows only the mark and leaves the colour as it is.
        /// </summary>
        private void setStatusTextAndColor(ToolStripStatusLabel me, enumDrawingSaveOptions tag)
        {
            bool tmpselected = model.getOption(tag).IsSelected;
            me.Text = string.Format("{0}: {1}", model.getOption(tag).Text, (tmpselected) ? "√" : "X");
        }

        /// <summary>
        /// Adds one root node per XrefLists entry and one child per xref path, with image 0 for
        /// paths that exist and 2 for missing ones. Child keys come from one counter shared by all
        /// roots, so no two child keys are equal. The add button is enabled only when there are
        /// lists.
        /// </summary>
        private void CreateXrefTree()
        {
            int k = 0;
            int t = 0;
            foreach (var itme in listofxrefscntrl.getMyModel().XrefLists)
            {
                TreeNode myTreenode = listofxrefscntrl.getMyView().getXrefTree().Nodes.Add(k.ToString(), itme.Key, 10);
                foreach (var x in itme.Value)
                {
                    if (File.Exists(x))
                    {
                        myTreenode.Nodes.Add(t.ToString(), x, 0);
                    }
                    else
                    {
                        myTreenode.Nodes.Add(t.ToString(), x, 2);
                    }
                    t++;
                }
                k++;
            }

            listofxrefscntrl.getMyView().getBtnAddXref().Enabled = (listofxrefscntrl.getMyModel().XrefLists.Count > 0);
        }

        /// <summary>
        /// Writes the list summary to the drawing-info label and the count message to the progress
        /// bar. For example, with 5 items listed after adding 3, the label shows 5 as the total and
        /// 3 as the added count. When count is 0 and the list is empty, both show the default ready
        /// text.
        /// </summary>
        private void updateinfo(int count, bool isadded)
        {
            string tmpdefault = dictInfoText[enumBatchInfoTexts.Info16]; // "Ready...!!";
            string tmpaddrmv = isadded ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info33] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info34];
            string tmptxt = "";
            string extratxt = "";
            tmptxt = string.Format("{0} {1}: {2} | {3}: {4}",
                        PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info29],
                        model.FileItemsCol.Count <= 1 ? dictInfoText[enumBatchInfoTexts.Info57] : dictInfoText[enumBatchInfoTexts.Info58],
                        model.FileItemsCol.Count,
                        tmpaddrmv,
                          count);
            extratxt = isadded ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info60] + " " + model.LastAccsdPath : "";
            string crrntpr = string.Format("{0} {1} {2} {3}", count,
                                                count <= 1 ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info57] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info58],
                                                tmpaddrmv,
                                                extratxt);

            if ((count < 1) && (model.FileItemsCol.Count < 1))
            {
                tmptxt = tmpdefault;
                crrntpr = tmpdefault;
            }
            view.getStatusLabelDwgInfo().Text = tmptxt;
            view.getProgressBar().Text = crrntpr;
        }

        /// <summary>
        /// ColorTranslator.FromHtml reads values such as #FF0000 or colour names.
        /// </summary>
        private Color CreateColorfromText(string colr)
        {
            return System.Drawing.ColorTranslator.FromHtml(colr);
        }

        /// <summary>
        /// Returns true as soon as any character of strInvalidChar occurs in testName.
        /// </summary>
        private bool HasInvalidChar(string testName)
        {
            foreach (char chr in strInvalidChar)
            {
                if (testName.IndexOf(chr) > -1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the purge must not start. Nothing is checked when drawings aren't
        /// saved. A missing target folder or a suffix with an invalid character flags the model and
        /// switches the main window to tab index 1; both checks run, so both flags can be set at
        /// once. An empty suffix passes.
        /// </summary>
        private bool CheckValidFailed()
        {
            bool tmp = false;

            if (model.SaveOption == enumDrawingSaveOptions.DontSave)
            {
                return tmp;
            }

            if ((model.SaveOption == enumDrawingSaveOptions.SavetoDiffFolder) && (!Directory.Exists(model.SavetoPath)))
            {
                mainview.getMainTabControl().SelectTab(1);
                model.IsValidSavePath = false;
                tmp = true;
            }

            if (model.Suffix != string.Empty && HasInvalidChar(model.Suffix))
            {
                mainview.getMainTabControl().SelectTab(1);
                model.IsValidSuffix = false;
                tmp = true;
            }
            return tmp;
        }

        /// <summary>
        /// Writes the list view as text: a header line, then one line per row, joined with the
        /// given separator. With ExportOnlySelected on, columns of width 0, the hidden ones
        /// including MyID, are left out of both header and rows; otherwise every column and
        /// sub-item is written. The trailing newline is trimmed and the bar shows the saved path.
        /// </summary>
        private void ExportResults(string flname, string fltr, string join)
        {
            using (SaveFileDialog saveexport = new SaveFileDialog())
            {
                saveexport.Title = "Choose file to save to";
                saveexport.FileName = flname;
                saveexport.Filter = fltr;
                saveexport.FilterIndex = 0;
                saveexport.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                if (saveexport.ShowDialog() == DialogResult.OK)
                {
                    string[] tmpheader;
                    string[][] tmpret;

                    if (model.getOption(enumBatchPurgeGeneralTags.ExportOnlySelected).IsSelected)
                    {
                        tmpheader = view.getFilesListView().Columns.OfType<ColumnHeader>()
                                                                    .Where(header => (header.Width != 0))
                                                                    .Select(header => header.Text.Trim()).ToArray();

                        tmpret = view.getFilesListView().Items.OfType<ListViewItem>()
                                                                .Select(lvi => lvi.SubItems.OfType<ListViewItem.ListViewSubItem>()
                                                                                            .Where(si => (view.getFilesListView().Columns[si.Name].Width != 0))
                                                                                            .Select(si => si.Text).ToArray()).ToArray();
                    }
                    else
                    {
                        tmpheader = view.getFilesListView().Columns.OfType<ColumnHeader>()
                                                                    .Select(header => header.Text.Trim()).ToArray();

                        tmpret = view.getFilesListView().Items.OfType<ListViewItem>()
                                                                                    .Select(lvi => lvi.SubItems.OfType<ListViewItem.ListViewSubItem>()
                                                                                                                .Select(si => si.Text).ToArray()).ToArray();
                    }

                    // Fields follow the order of the column collection and of each row's
                    // sub-items.
                    string fileresults = string.Join(join, tmpheader) + Environment.NewLine;
                    foreach (var itm in tmpret)
                    {
                        fileresults += string.Join(join, itm) + Environment.NewLine;
                    }
                    fileresults = fileresults.TrimEnd('\r', '\n');

                    File.WriteAllText(saveexport.FileName, fileresults);

                    view.getProgressBar().Text = string.Format("{0} {1}", dictInfoText[enumBatchInfoTexts.Info17], saveexport.FileName);
                }
            }
        }

        #endregion PRIVATE_METHODS
    }
}
