namespace BelneNor.Views
{
    partial class tabBatchPurge
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlToolBar;
        private System.Windows.Forms.Button btnSelectFiles;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnShowDwgInfo;
        private System.Windows.Forms.CheckBox chkIncludeSubdir;
        private System.Windows.Forms.CheckBox chkSkipPurged;
        private System.Windows.Forms.CheckBox chkCreateXrefList;
        private System.Windows.Forms.ComboBox cmbDwgVersion;
        private System.Windows.Forms.TextBox txtPastedFolder;
        private System.Windows.Forms.Button btnCheckPastedFolder;
        private System.Windows.Forms.ListView lstvwFiles;
        private System.Windows.Forms.ImageList imgListFiles;
        private System.Windows.Forms.ContextMenuStrip mnuRightClick;
        private System.Windows.Forms.ToolStripMenuItem toolstripItemsToPurge;
        private System.Windows.Forms.ToolStripMenuItem toolstripItemsToPurgeEmpty;
        private System.Windows.Forms.ToolStripSeparator toolstripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolstripSelectDrawings;
        private System.Windows.Forms.ToolStripMenuItem toolstripSelectFolder;
        private System.Windows.Forms.ToolStripSeparator toolstripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolstripRemoveItem;
        private System.Windows.Forms.ToolStripMenuItem toolstripRemoveAll;
        private System.Windows.Forms.ToolStripMenuItem toolstripRemoveAllPurged;
        private System.Windows.Forms.ToolStripMenuItem toolstripRemoveAllFailed;
        private System.Windows.Forms.ToolStripSeparator toolstripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolstripShowFileInfo;
        private System.Windows.Forms.ToolStripMenuItem toolstripExportResults;
        private System.Windows.Forms.ToolStripMenuItem toolstripExportCSV;
        private System.Windows.Forms.ToolStripMenuItem toolstripExportTAB;
        private System.Windows.Forms.ToolStripSeparator toolstripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolstripHelp;
        private System.Windows.Forms.Panel pnlBottom;
        private BelneNor.Views.TextProgressBar prgBar;
        private System.Windows.Forms.Label lblDummy;
        private System.Windows.Forms.Button btnPurge;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusDwgInfo;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusDirInfo;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusSaveInfo;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusSkipPurged;
        private System.Windows.Forms.ToolStripStatusLabel lblStatusCrntProcess;
        private System.Windows.Forms.ToolTip ToolTip1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlToolBar = new System.Windows.Forms.Panel();
            this.btnSelectFiles = new System.Windows.Forms.Button();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnShowDwgInfo = new System.Windows.Forms.Button();
            this.chkIncludeSubdir = new System.Windows.Forms.CheckBox();
            this.chkSkipPurged = new System.Windows.Forms.CheckBox();
            this.chkCreateXrefList = new System.Windows.Forms.CheckBox();
            this.cmbDwgVersion = new System.Windows.Forms.ComboBox();
            this.txtPastedFolder = new System.Windows.Forms.TextBox();
            this.btnCheckPastedFolder = new System.Windows.Forms.Button();
            this.lstvwFiles = new System.Windows.Forms.ListView();
            this.imgListFiles = new System.Windows.Forms.ImageList(this.components);
            this.mnuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolstripItemsToPurge = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripItemsToPurgeEmpty = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripSelectDrawings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripSelectFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripRemoveAllPurged = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripRemoveAllFailed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripShowFileInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripExportResults = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripExportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripExportTAB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolstripHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.prgBar = new BelneNor.Views.TextProgressBar();
            this.lblDummy = new System.Windows.Forms.Label();
            this.btnPurge = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatusDwgInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusDirInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusSaveInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusSkipPurged = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusCrntProcess = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlToolBar.SuspendLayout();
            this.mnuRightClick.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolBar
            // 
            this.pnlToolBar.Controls.Add(this.btnSelectFiles);
            this.pnlToolBar.Controls.Add(this.btnSelectFolder);
            this.pnlToolBar.Controls.Add(this.btnRemoveAll);
            this.pnlToolBar.Controls.Add(this.btnShowDwgInfo);
            this.pnlToolBar.Controls.Add(this.chkIncludeSubdir);
            this.pnlToolBar.Controls.Add(this.chkSkipPurged);
            this.pnlToolBar.Controls.Add(this.chkCreateXrefList);
            this.pnlToolBar.Controls.Add(this.cmbDwgVersion);
            this.pnlToolBar.Controls.Add(this.txtPastedFolder);
            this.pnlToolBar.Controls.Add(this.btnCheckPastedFolder);
            this.pnlToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolBar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlToolBar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolBar.Name = "pnlToolBar";
            this.pnlToolBar.Size = new System.Drawing.Size(1008, 64);
            this.pnlToolBar.TabIndex = 0;
            // 
            // btnSelectFiles
            // 
            this.btnSelectFiles.Location = new System.Drawing.Point(3, 4);
            this.btnSelectFiles.Name = "btnSelectFiles";
            this.btnSelectFiles.Size = new System.Drawing.Size(110, 25);
            this.btnSelectFiles.TabIndex = 0;
            this.btnSelectFiles.Text = "Select Drawings";
            this.btnSelectFiles.UseVisualStyleBackColor = true;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(117, 4);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(110, 25);
            this.btnSelectFolder.TabIndex = 1;
            this.btnSelectFolder.Text = "Select Folder";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(231, 4);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(110, 25);
            this.btnRemoveAll.TabIndex = 2;
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            // 
            // btnShowDwgInfo
            // 
            this.btnShowDwgInfo.Location = new System.Drawing.Point(345, 4);
            this.btnShowDwgInfo.Name = "btnShowDwgInfo";
            this.btnShowDwgInfo.Size = new System.Drawing.Size(110, 25);
            this.btnShowDwgInfo.TabIndex = 3;
            this.btnShowDwgInfo.Text = "Show Results";
            this.btnShowDwgInfo.UseVisualStyleBackColor = true;
            // 
            // chkIncludeSubdir
            // 
            this.chkIncludeSubdir.AutoSize = true;
            this.chkIncludeSubdir.Location = new System.Drawing.Point(470, 8);
            this.chkIncludeSubdir.Name = "chkIncludeSubdir";
            this.chkIncludeSubdir.Size = new System.Drawing.Size(82, 19);
            this.chkIncludeSubdir.TabIndex = 4;
            this.chkIncludeSubdir.Text = "Subfolders";
            this.chkIncludeSubdir.UseVisualStyleBackColor = true;
            // 
            // chkSkipPurged
            // 
            this.chkSkipPurged.AutoSize = true;
            this.chkSkipPurged.Location = new System.Drawing.Point(565, 8);
            this.chkSkipPurged.Name = "chkSkipPurged";
            this.chkSkipPurged.Size = new System.Drawing.Size(88, 19);
            this.chkSkipPurged.TabIndex = 5;
            this.chkSkipPurged.Text = "Skip purged";
            this.chkSkipPurged.UseVisualStyleBackColor = true;
            // 
            // chkCreateXrefList
            // 
            this.chkCreateXrefList.AutoSize = true;
            this.chkCreateXrefList.Location = new System.Drawing.Point(665, 8);
            this.chkCreateXrefList.Name = "chkCreateXrefList";
            this.chkCreateXrefList.Size = new System.Drawing.Size(72, 19);
            this.chkCreateXrefList.TabIndex = 6;
            this.chkCreateXrefList.Text = "List xrefs";
            this.chkCreateXrefList.UseVisualStyleBackColor = true;
            // 
            // cmbDwgVersion
            // 
            this.cmbDwgVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDwgVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDwgVersion.FormattingEnabled = true;
            this.cmbDwgVersion.Location = new System.Drawing.Point(860, 5);
            this.cmbDwgVersion.Name = "cmbDwgVersion";
            this.cmbDwgVersion.Size = new System.Drawing.Size(145, 23);
            this.cmbDwgVersion.TabIndex = 7;
            // 
            // txtPastedFolder
            // 
            this.txtPastedFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPastedFolder.Location = new System.Drawing.Point(3, 35);
            this.txtPastedFolder.Name = "txtPastedFolder";
            this.txtPastedFolder.Size = new System.Drawing.Size(888, 23);
            this.txtPastedFolder.TabIndex = 8;
            // 
            // btnCheckPastedFolder
            // 
            this.btnCheckPastedFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckPastedFolder.Location = new System.Drawing.Point(895, 34);
            this.btnCheckPastedFolder.Name = "btnCheckPastedFolder";
            this.btnCheckPastedFolder.Size = new System.Drawing.Size(110, 25);
            this.btnCheckPastedFolder.TabIndex = 9;
            this.btnCheckPastedFolder.Text = "Search";
            this.btnCheckPastedFolder.UseVisualStyleBackColor = true;
            // 
            // lstvwFiles
            // 
            this.lstvwFiles.AllowDrop = true;
            this.lstvwFiles.ContextMenuStrip = this.mnuRightClick;
            this.lstvwFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstvwFiles.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstvwFiles.FullRowSelect = true;
            this.lstvwFiles.HideSelection = false;
            this.lstvwFiles.Location = new System.Drawing.Point(0, 64);
            this.lstvwFiles.Name = "lstvwFiles";
            this.lstvwFiles.Size = new System.Drawing.Size(1008, 374);
            this.lstvwFiles.SmallImageList = this.imgListFiles;
            this.lstvwFiles.TabIndex = 1;
            this.lstvwFiles.UseCompatibleStateImageBehavior = false;
            this.lstvwFiles.View = System.Windows.Forms.View.Details;
            // 
            // imgListFiles
            // 
            this.imgListFiles.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgListFiles.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListFiles.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mnuRightClick
            // 
            this.mnuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripItemsToPurge,
            this.toolstripSeparator1,
            this.toolstripSelectDrawings,
            this.toolstripSelectFolder,
            this.toolstripSeparator2,
            this.toolstripRemoveItem,
            this.toolstripRemoveAll,
            this.toolstripRemoveAllPurged,
            this.toolstripRemoveAllFailed,
            this.toolstripSeparator3,
            this.toolstripShowFileInfo,
            this.toolstripExportResults,
            this.toolstripSeparator4,
            this.toolstripHelp});
            this.mnuRightClick.Name = "mnuRightClick";
            this.mnuRightClick.Size = new System.Drawing.Size(181, 248);
            // 
            // toolstripItemsToPurge
            // 
            this.toolstripItemsToPurge.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripItemsToPurgeEmpty});
            this.toolstripItemsToPurge.Name = "toolstripItemsToPurge";
            this.toolstripItemsToPurge.Size = new System.Drawing.Size(180, 22);
            this.toolstripItemsToPurge.Text = "Items to Purge";
            // 
            // toolstripItemsToPurgeEmpty
            // 
            this.toolstripItemsToPurgeEmpty.Name = "toolstripItemsToPurgeEmpty";
            this.toolstripItemsToPurgeEmpty.Size = new System.Drawing.Size(180, 22);
            this.toolstripItemsToPurgeEmpty.Text = "...";
            // 
            // toolstripSeparator1
            // 
            this.toolstripSeparator1.Name = "toolstripSeparator1";
            this.toolstripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolstripSelectDrawings
            // 
            this.toolstripSelectDrawings.Name = "toolstripSelectDrawings";
            this.toolstripSelectDrawings.Size = new System.Drawing.Size(180, 22);
            this.toolstripSelectDrawings.Text = "Select Drawings";
            // 
            // toolstripSelectFolder
            // 
            this.toolstripSelectFolder.Name = "toolstripSelectFolder";
            this.toolstripSelectFolder.Size = new System.Drawing.Size(180, 22);
            this.toolstripSelectFolder.Text = "Select Folder";
            // 
            // toolstripSeparator2
            // 
            this.toolstripSeparator2.Name = "toolstripSeparator2";
            this.toolstripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // toolstripRemoveItem
            // 
            this.toolstripRemoveItem.Name = "toolstripRemoveItem";
            this.toolstripRemoveItem.Size = new System.Drawing.Size(180, 22);
            this.toolstripRemoveItem.Text = "Remove";
            // 
            // toolstripRemoveAll
            // 
            this.toolstripRemoveAll.Name = "toolstripRemoveAll";
            this.toolstripRemoveAll.Size = new System.Drawing.Size(180, 22);
            this.toolstripRemoveAll.Text = "Remove All";
            // 
            // toolstripRemoveAllPurged
            // 
            this.toolstripRemoveAllPurged.Name = "toolstripRemoveAllPurged";
            this.toolstripRemoveAllPurged.Size = new System.Drawing.Size(180, 22);
            this.toolstripRemoveAllPurged.Text = "Remove All Purged";
            // 
            // toolstripRemoveAllFailed
            // 
            this.toolstripRemoveAllFailed.Name = "toolstripRemoveAllFailed";
            this.toolstripRemoveAllFailed.Size = new System.Drawing.Size(180, 22);
            this.toolstripRemoveAllFailed.Text = "Remove All Failed";
            // 
            // toolstripSeparator3
            // 
            this.toolstripSeparator3.Name = "toolstripSeparator3";
            this.toolstripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // toolstripShowFileInfo
            // 
            this.toolstripShowFileInfo.Name = "toolstripShowFileInfo";
            this.toolstripShowFileInfo.Size = new System.Drawing.Size(180, 22);
            this.toolstripShowFileInfo.Text = "Show Purge Results";
            // 
            // toolstripExportResults
            // 
            this.toolstripExportResults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstripExportCSV,
            this.toolstripExportTAB});
            this.toolstripExportResults.Name = "toolstripExportResults";
            this.toolstripExportResults.Size = new System.Drawing.Size(180, 22);
            this.toolstripExportResults.Text = "Export Results";
            // 
            // toolstripExportCSV
            // 
            this.toolstripExportCSV.Name = "toolstripExportCSV";
            this.toolstripExportCSV.Size = new System.Drawing.Size(180, 22);
            this.toolstripExportCSV.Text = "CSV (*.csv)";
            // 
            // toolstripExportTAB
            // 
            this.toolstripExportTAB.Name = "toolstripExportTAB";
            this.toolstripExportTAB.Size = new System.Drawing.Size(180, 22);
            this.toolstripExportTAB.Text = "Tab separated (*.txt)";
            // 
            // toolstripSeparator4
            // 
            this.toolstripSeparator4.Name = "toolstripSeparator4";
            this.toolstripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // toolstripHelp
            // 
            this.toolstripHelp.Name = "toolstripHelp";
            this.toolstripHelp.Size = new System.Drawing.Size(180, 22);
            this.toolstripHelp.Text = "Help";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.prgBar);
            this.pnlBottom.Controls.Add(this.lblDummy);
            this.pnlBottom.Controls.Add(this.btnPurge);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBottom.Location = new System.Drawing.Point(0, 438);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(0, 5, 3, 4);
            this.pnlBottom.Size = new System.Drawing.Size(1008, 36);
            this.pnlBottom.TabIndex = 2;
            // 
            // prgBar
            // 
            this.prgBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prgBar.Location = new System.Drawing.Point(3, 6);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(836, 25);
            this.prgBar.TabIndex = 0;
            // 
            // lblDummy
            // 
            this.lblDummy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDummy.Location = new System.Drawing.Point(843, 6);
            this.lblDummy.Name = "lblDummy";
            this.lblDummy.Size = new System.Drawing.Size(1, 1);
            this.lblDummy.TabIndex = 1;
            // 
            // btnPurge
            // 
            this.btnPurge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPurge.Location = new System.Drawing.Point(847, 5);
            this.btnPurge.Name = "btnPurge";
            this.btnPurge.Size = new System.Drawing.Size(77, 27);
            this.btnPurge.TabIndex = 2;
            this.btnPurge.Text = "Purge";
            this.btnPurge.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 27);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatusDwgInfo,
            this.lblStatusDirInfo,
            this.lblStatusSaveInfo,
            this.lblStatusSkipPurged,
            this.lblStatusCrntProcess});
            this.statusStrip.Location = new System.Drawing.Point(0, 474);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 3;
            // 
            // lblStatusDwgInfo
            // 
            this.lblStatusDwgInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblStatusDwgInfo.Name = "lblStatusDwgInfo";
            this.lblStatusDwgInfo.Size = new System.Drawing.Size(4, 17);
            // 
            // lblStatusDirInfo
            // 
            this.lblStatusDirInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblStatusDirInfo.Name = "lblStatusDirInfo";
            this.lblStatusDirInfo.Size = new System.Drawing.Size(4, 17);
            // 
            // lblStatusSaveInfo
            // 
            this.lblStatusSaveInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblStatusSaveInfo.Name = "lblStatusSaveInfo";
            this.lblStatusSaveInfo.Size = new System.Drawing.Size(4, 17);
            // 
            // lblStatusSkipPurged
            // 
            this.lblStatusSkipPurged.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblStatusSkipPurged.Name = "lblStatusSkipPurged";
            this.lblStatusSkipPurged.Size = new System.Drawing.Size(4, 17);
            // 
            // lblStatusCrntProcess
            // 
            this.lblStatusCrntProcess.Name = "lblStatusCrntProcess";
            this.lblStatusCrntProcess.Size = new System.Drawing.Size(976, 17);
            this.lblStatusCrntProcess.Spring = true;
            this.lblStatusCrntProcess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolTip1
            // 
            this.ToolTip1.ShowAlways = true;
            this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTip1.ToolTipTitle = "BelneNor";
            // 
            // tabBatchPurge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstvwFiles);
            this.Controls.Add(this.pnlToolBar);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.statusStrip);
            this.Name = "tabBatchPurge";
            this.Size = new System.Drawing.Size(1008, 496);
            this.pnlToolBar.ResumeLayout(false);
            this.pnlToolBar.PerformLayout();
            this.mnuRightClick.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
