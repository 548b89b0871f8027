namespace BelneNor.Views
{
    public class UpdateStatusLabelEventArgs : System.EventArgs
    {
        private string _textvalue;
        public UpdateStatusLabelEventArgs(string txt)
        {
            this._textvalue = txt;
        }
        public string TextValue
        {
            get { return this._textvalue; }
        }
    }
    public class tabBatchPurgeSettings : System.Windows.Forms.UserControl
    {
        #region "Variable"
        private System.Windows.Forms.CheckedListBox purgecheck;
        private System.Windows.Forms.CheckedListBox maincheck;
        private System.Windows.Forms.CheckedListBox generalcheck;
        private System.Windows.Forms.RadioButton rdreplace;
        private System.Windows.Forms.RadioButton rdsavefldr;
        private System.Windows.Forms.RadioButton rdsavedont;
        private System.Windows.Forms.Button btnsavefldr;
        private System.Windows.Forms.Button btnclearall;
        private System.Windows.Forms.Button btnselectall;
        private System.Windows.Forms.Button btnclrpurge;
        private System.Windows.Forms.Button btnclrfailed;
        private System.Windows.Forms.Button btnrestcolor;
        private System.Windows.Forms.Button btnrelocstngsfile;
        private System.Windows.Forms.TextBox txtsavepath;
        private System.Windows.Forms.TextBox txtsuffix;
        private System.Windows.Forms.TextBox txtstngfileloc;
        private System.Windows.Forms.ComboBox cmbversions;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.LinkLabel lblstngfile;
        private System.Windows.Forms.Label lblsufx;
        private System.Windows.Forms.Label lblver;
        private System.Windows.Forms.GroupBox grpsavepurge;
        private System.Windows.Forms.GroupBox grppurgeitms;
        private System.Windows.Forms.GroupBox grpgenopt;
        #endregion
        #region Constructor
        public tabBatchPurgeSettings()
        {
            InitializeComponent();
            this.purgecheck = chkListBatchPurgeOptions;
            this.maincheck = chkListMainColumns;
            this.generalcheck = chkListGeneralOptions;
            this.rdreplace = rdReplaceFile;
            this.rdsavefldr = rdSavetoFolder;
            this.rdsavedont = rdDontSaveDrawing;
            this.btnsavefldr = btnSelectFoldertoSave;
            this.btnclearall = btn_ClearAll;
            this.btnselectall = btn_SelectAll;
            this.btnclrpurge = btnPurgedColor;
            this.btnclrfailed = btnFailedColor;
            this.btnrestcolor = btnResetColor;
            this.btnrelocstngsfile = btnRelocateBatchStngsFile;
            this.txtsavepath = txtSavetoDiffFolder;
            this.txtstngfileloc = txtBatchPurgeXMLFileLocation;
            this.txtsuffix = txtSuffix;
            this.cmbversions = cmbVersionBatchSettings;
            this.tooltip = ToolTip1;
            this.lblstngfile = lblBatchSetngsLocation;
            this.grpsavepurge = grpSaveAndPurge;
            this.grppurgeitms = grpPurgeItems;
            this.grpgenopt = grpGeneralOptions;
            this.lblsufx = lblSuffix;
            this.lblver = lblVersion;
        }
        #endregion
        #region "Methods"
        public System.Windows.Forms.LinkLabel getLblStngLoc()
        {
            return lblstngfile;
        }
        public System.Windows.Forms.Label getLblVersion()
        {
            return lblver;
        }
        public System.Windows.Forms.Label getLblSuffix()
        {
            return lblsufx;
        }
        public System.Windows.Forms.ToolTip getToolTip()
        {
            return tooltip;
        }
        public System.Windows.Forms.CheckedListBox getPurgeCheckList()
        {
            return purgecheck;
        }
        public System.Windows.Forms.CheckedListBox getMainCheckList()
        {
            return maincheck;
        }
        public System.Windows.Forms.CheckedListBox getGeneralCheckList()
        {
            return generalcheck;
        }
        public System.Windows.Forms.RadioButton getRdReplace()
        {
            return rdreplace;
        }
        public System.Windows.Forms.RadioButton getRdSaveFldr()
        {
            return rdsavefldr;
        }
        public System.Windows.Forms.RadioButton getRdDontSave()
        {
            return rdsavedont;
        }
        public System.Windows.Forms.Button getBtnSaveFldr()
        {
            return btnsavefldr;
        }
        public System.Windows.Forms.Button getBtnSelectAll()
        {
            return btnselectall;
        }
        public System.Windows.Forms.Button getBtnClrPurged()
        {
            return btnclrpurge;
        }
        public System.Windows.Forms.Button getBtnColorReset()
        {
            return btnrestcolor;
        }
        public System.Windows.Forms.Button getBtnRelocateSettings()
        {
            return btnrelocstngsfile;
        }
        public System.Windows.Forms.Button getBtnClrFailed()
        {
            return btnclrfailed;
        }
        public System.Windows.Forms.Button getBtnClearAll()
        {
            return btnclearall;
        }
        public System.Windows.Forms.TextBox getTxtBoxSaveFldr()
        {
            return txtsavepath;
        }
        public System.Windows.Forms.TextBox getTxtBoxSuffix()
        {
            return txtsuffix;
        }
        public System.Windows.Forms.TextBox getTxtBoxStngFileLoc()
        {
            return txtstngfileloc;
        }
        public System.Windows.Forms.ComboBox getCmbVersions()
        {
            return cmbversions;
        }
        public System.Windows.Forms.GroupBox getGrpPurge()
        {
            return grppurgeitms;
        }
        public System.Windows.Forms.GroupBox getGrpGenOptns()
        {
            return grpgenopt;
        }
        public System.Windows.Forms.GroupBox getGrpSavePurge()
        {
            return grpsavepurge;
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        internal System.Windows.Forms.Button btn_ClearAll;
        internal System.Windows.Forms.GroupBox grpGeneralOptions;
        internal System.Windows.Forms.CheckedListBox chkListMainColumns;
        private System.Windows.Forms.LinkLabel lblBatchSetngsLocation;
        internal System.Windows.Forms.Button btnRelocateBatchStngsFile;
        internal System.Windows.Forms.TextBox txtBatchPurgeXMLFileLocation;
        internal System.Windows.Forms.Button btnResetColor;
        internal System.Windows.Forms.Button btnPurgedColor;
        internal System.Windows.Forms.Button btnFailedColor;
        internal System.Windows.Forms.CheckedListBox chkListBatchPurgeOptions;
        internal System.Windows.Forms.GroupBox grpPurgeItems;
        internal System.Windows.Forms.Button btn_SelectAll;
        internal System.Windows.Forms.GroupBox grpSaveAndPurge;
        internal System.Windows.Forms.RadioButton rdDontSaveDrawing;
        internal System.Windows.Forms.Button btnSelectFoldertoSave;
        internal System.Windows.Forms.Label lblSuffix;
        internal System.Windows.Forms.RadioButton rdReplaceFile;
        internal System.Windows.Forms.RadioButton rdSavetoFolder;
        internal System.Windows.Forms.TextBox txtSavetoDiffFolder;
        internal System.Windows.Forms.Label lblVersion;
        internal System.Windows.Forms.ComboBox cmbVersionBatchSettings;
        internal System.Windows.Forms.TextBox txtSuffix;
        internal System.Windows.Forms.CheckedListBox chkListGeneralOptions;
        internal System.Windows.Forms.ToolTip ToolTip1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_ClearAll = new System.Windows.Forms.Button();
            this.grpGeneralOptions = new System.Windows.Forms.GroupBox();
            this.chkListGeneralOptions = new System.Windows.Forms.CheckedListBox();
            this.chkListMainColumns = new System.Windows.Forms.CheckedListBox();
            this.lblBatchSetngsLocation = new System.Windows.Forms.LinkLabel();
            this.btnRelocateBatchStngsFile = new System.Windows.Forms.Button();
            this.txtBatchPurgeXMLFileLocation = new System.Windows.Forms.TextBox();
            this.btnResetColor = new System.Windows.Forms.Button();
            this.btnPurgedColor = new System.Windows.Forms.Button();
            this.btnFailedColor = new System.Windows.Forms.Button();
            this.chkListBatchPurgeOptions = new System.Windows.Forms.CheckedListBox();
            this.grpPurgeItems = new System.Windows.Forms.GroupBox();
            this.btn_SelectAll = new System.Windows.Forms.Button();
            this.grpSaveAndPurge = new System.Windows.Forms.GroupBox();
            this.rdDontSaveDrawing = new System.Windows.Forms.RadioButton();
            this.btnSelectFoldertoSave = new System.Windows.Forms.Button();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.rdReplaceFile = new System.Windows.Forms.RadioButton();
            this.rdSavetoFolder = new System.Windows.Forms.RadioButton();
            this.txtSavetoDiffFolder = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.cmbVersionBatchSettings = new System.Windows.Forms.ComboBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpGeneralOptions.SuspendLayout();
            this.grpPurgeItems.SuspendLayout();
            this.grpSaveAndPurge.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ClearAll
            // 
            this.btn_ClearAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ClearAll.Location = new System.Drawing.Point(116, 366);
            this.btn_ClearAll.Name = "btn_ClearAll";
            this.btn_ClearAll.Size = new System.Drawing.Size(98, 24);
            this.btn_ClearAll.TabIndex = 10;
            this.btn_ClearAll.Text = "Clear All";
            this.btn_ClearAll.UseVisualStyleBackColor = true;
            // 
            // grpGeneralOptions
            // 
            this.grpGeneralOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGeneralOptions.Controls.Add(this.chkListGeneralOptions);
            this.grpGeneralOptions.Controls.Add(this.chkListMainColumns);
            this.grpGeneralOptions.Controls.Add(this.lblBatchSetngsLocation);
            this.grpGeneralOptions.Controls.Add(this.btnRelocateBatchStngsFile);
            this.grpGeneralOptions.Controls.Add(this.txtBatchPurgeXMLFileLocation);
            this.grpGeneralOptions.Controls.Add(this.btnResetColor);
            this.grpGeneralOptions.Controls.Add(this.btnPurgedColor);
            this.grpGeneralOptions.Controls.Add(this.btnFailedColor);
            this.grpGeneralOptions.Location = new System.Drawing.Point(3, 142);
            this.grpGeneralOptions.Name = "grpGeneralOptions";
            this.grpGeneralOptions.Size = new System.Drawing.Size(721, 251);
            this.grpGeneralOptions.TabIndex = 44;
            this.grpGeneralOptions.TabStop = false;
            this.grpGeneralOptions.Text = "General Options";
            // 
            // chkListGeneralOptions
            // 
            this.chkListGeneralOptions.CheckOnClick = true;
            this.chkListGeneralOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListGeneralOptions.FormattingEnabled = true;
            this.chkListGeneralOptions.Location = new System.Drawing.Point(11, 23);
            this.chkListGeneralOptions.Margin = new System.Windows.Forms.Padding(10);
            this.chkListGeneralOptions.Name = "chkListGeneralOptions";
            this.chkListGeneralOptions.Size = new System.Drawing.Size(356, 130);
            this.chkListGeneralOptions.TabIndex = 11;
            // 
            // chkListMainColumns
            // 
            this.chkListMainColumns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkListMainColumns.CheckOnClick = true;
            this.chkListMainColumns.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListMainColumns.FormattingEnabled = true;
            this.chkListMainColumns.Location = new System.Drawing.Point(378, 23);
            this.chkListMainColumns.Margin = new System.Windows.Forms.Padding(10);
            this.chkListMainColumns.Name = "chkListMainColumns";
            this.chkListMainColumns.Size = new System.Drawing.Size(334, 130);
            this.chkListMainColumns.TabIndex = 12;
            // 
            // lblBatchSetngsLocation
            // 
            this.lblBatchSetngsLocation.AutoSize = true;
            this.lblBatchSetngsLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBatchSetngsLocation.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchSetngsLocation.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lblBatchSetngsLocation.Location = new System.Drawing.Point(8, 195);
            this.lblBatchSetngsLocation.Name = "lblBatchSetngsLocation";
            this.lblBatchSetngsLocation.Size = new System.Drawing.Size(119, 15);
            this.lblBatchSetngsLocation.TabIndex = 16;
            this.lblBatchSetngsLocation.TabStop = true;
            this.lblBatchSetngsLocation.Text = "Settings File Location";
            // 
            // btnRelocateBatchStngsFile
            // 
            this.btnRelocateBatchStngsFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRelocateBatchStngsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRelocateBatchStngsFile.ImageIndex = 5;
            this.btnRelocateBatchStngsFile.Location = new System.Drawing.Point(681, 215);
            this.btnRelocateBatchStngsFile.Name = "btnRelocateBatchStngsFile";
            this.btnRelocateBatchStngsFile.Size = new System.Drawing.Size(31, 25);
            this.btnRelocateBatchStngsFile.TabIndex = 17;
            this.btnRelocateBatchStngsFile.UseVisualStyleBackColor = true;
            // 
            // txtBatchPurgeXMLFileLocation
            // 
            this.txtBatchPurgeXMLFileLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatchPurgeXMLFileLocation.BackColor = System.Drawing.SystemColors.Menu;
            this.txtBatchPurgeXMLFileLocation.Location = new System.Drawing.Point(6, 215);
            this.txtBatchPurgeXMLFileLocation.Name = "txtBatchPurgeXMLFileLocation";
            this.txtBatchPurgeXMLFileLocation.ReadOnly = true;
            this.txtBatchPurgeXMLFileLocation.Size = new System.Drawing.Size(669, 20);
            this.txtBatchPurgeXMLFileLocation.TabIndex = 48;
            // 
            // btnResetColor
            // 
            this.btnResetColor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetColor.Location = new System.Drawing.Point(378, 160);
            this.btnResetColor.Name = "btnResetColor";
            this.btnResetColor.Size = new System.Drawing.Size(103, 25);
            this.btnResetColor.TabIndex = 15;
            this.btnResetColor.Text = "Reset to Default";
            this.btnResetColor.UseVisualStyleBackColor = true;
            // 
            // btnPurgedColor
            // 
            this.btnPurgedColor.Location = new System.Drawing.Point(11, 160);
            this.btnPurgedColor.Name = "btnPurgedColor";
            this.btnPurgedColor.Size = new System.Drawing.Size(180, 25);
            this.btnPurgedColor.TabIndex = 13;
            this.btnPurgedColor.Text = "Purge Finished Color";
            this.btnPurgedColor.UseVisualStyleBackColor = true;
            // 
            // btnFailedColor
            // 
            this.btnFailedColor.Location = new System.Drawing.Point(197, 160);
            this.btnFailedColor.Name = "btnFailedColor";
            this.btnFailedColor.Size = new System.Drawing.Size(170, 25);
            this.btnFailedColor.TabIndex = 14;
            this.btnFailedColor.Text = "Purge Failed/Error Color";
            this.btnFailedColor.UseVisualStyleBackColor = true;
            // 
            // chkListBatchPurgeOptions
            // 
            this.chkListBatchPurgeOptions.CheckOnClick = true;
            this.chkListBatchPurgeOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkListBatchPurgeOptions.FormattingEnabled = true;
            this.chkListBatchPurgeOptions.Location = new System.Drawing.Point(6, 19);
            this.chkListBatchPurgeOptions.Margin = new System.Windows.Forms.Padding(1);
            this.chkListBatchPurgeOptions.Name = "chkListBatchPurgeOptions";
            this.chkListBatchPurgeOptions.Size = new System.Drawing.Size(208, 346);
            this.chkListBatchPurgeOptions.TabIndex = 8;
            // 
            // grpPurgeItems
            // 
            this.grpPurgeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPurgeItems.Controls.Add(this.btn_ClearAll);
            this.grpPurgeItems.Controls.Add(this.btn_SelectAll);
            this.grpPurgeItems.Controls.Add(this.chkListBatchPurgeOptions);
            this.grpPurgeItems.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPurgeItems.Location = new System.Drawing.Point(730, 3);
            this.grpPurgeItems.Margin = new System.Windows.Forms.Padding(1);
            this.grpPurgeItems.Name = "grpPurgeItems";
            this.grpPurgeItems.Size = new System.Drawing.Size(231, 397);
            this.grpPurgeItems.TabIndex = 43;
            this.grpPurgeItems.TabStop = false;
            this.grpPurgeItems.Text = "Select items to Purge for Batch Purge";
            // 
            // btn_SelectAll
            // 
            this.btn_SelectAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SelectAll.Location = new System.Drawing.Point(6, 366);
            this.btn_SelectAll.Name = "btn_SelectAll";
            this.btn_SelectAll.Size = new System.Drawing.Size(98, 24);
            this.btn_SelectAll.TabIndex = 9;
            this.btn_SelectAll.Text = "Select All";
            this.btn_SelectAll.UseVisualStyleBackColor = true;
            // 
            // grpSaveAndPurge
            // 
            this.grpSaveAndPurge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSaveAndPurge.Controls.Add(this.rdDontSaveDrawing);
            this.grpSaveAndPurge.Controls.Add(this.btnSelectFoldertoSave);
            this.grpSaveAndPurge.Controls.Add(this.lblSuffix);
            this.grpSaveAndPurge.Controls.Add(this.rdReplaceFile);
            this.grpSaveAndPurge.Controls.Add(this.rdSavetoFolder);
            this.grpSaveAndPurge.Controls.Add(this.txtSavetoDiffFolder);
            this.grpSaveAndPurge.Controls.Add(this.lblVersion);
            this.grpSaveAndPurge.Controls.Add(this.cmbVersionBatchSettings);
            this.grpSaveAndPurge.Controls.Add(this.txtSuffix);
            this.grpSaveAndPurge.Location = new System.Drawing.Point(3, 3);
            this.grpSaveAndPurge.Name = "grpSaveAndPurge";
            this.grpSaveAndPurge.Size = new System.Drawing.Size(721, 133);
            this.grpSaveAndPurge.TabIndex = 42;
            this.grpSaveAndPurge.TabStop = false;
            this.grpSaveAndPurge.Text = "Options for Save and Purge";
            // 
            // rdDontSaveDrawing
            // 
            this.rdDontSaveDrawing.AutoSize = true;
            this.rdDontSaveDrawing.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdDontSaveDrawing.Location = new System.Drawing.Point(11, 25);
            this.rdDontSaveDrawing.Name = "rdDontSaveDrawing";
            this.rdDontSaveDrawing.Size = new System.Drawing.Size(146, 19);
            this.rdDontSaveDrawing.TabIndex = 1;
            this.rdDontSaveDrawing.Text = "Don\'t save the drawing";
            this.rdDontSaveDrawing.UseVisualStyleBackColor = true;
            // 
            // btnSelectFoldertoSave
            // 
            this.btnSelectFoldertoSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectFoldertoSave.ImageIndex = 5;
            this.btnSelectFoldertoSave.Location = new System.Drawing.Point(165, 100);
            this.btnSelectFoldertoSave.Name = "btnSelectFoldertoSave";
            this.btnSelectFoldertoSave.Size = new System.Drawing.Size(31, 23);
            this.btnSelectFoldertoSave.TabIndex = 4;
            this.btnSelectFoldertoSave.UseVisualStyleBackColor = true;
            // 
            // lblSuffix
            // 
            this.lblSuffix.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuffix.Location = new System.Drawing.Point(257, 25);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(73, 15);
            this.lblSuffix.TabIndex = 40;
            this.lblSuffix.Text = "Add a Suffix:";
            // 
            // rdReplaceFile
            // 
            this.rdReplaceFile.AutoSize = true;
            this.rdReplaceFile.Checked = true;
            this.rdReplaceFile.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdReplaceFile.Location = new System.Drawing.Point(11, 62);
            this.rdReplaceFile.Name = "rdReplaceFile";
            this.rdReplaceFile.Size = new System.Drawing.Size(188, 19);
            this.rdReplaceFile.TabIndex = 2;
            this.rdReplaceFile.TabStop = true;
            this.rdReplaceFile.Text = "Replace/Overwrite the drawing";
            this.rdReplaceFile.UseVisualStyleBackColor = true;
            // 
            // rdSavetoFolder
            // 
            this.rdSavetoFolder.AutoSize = true;
            this.rdSavetoFolder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdSavetoFolder.Location = new System.Drawing.Point(11, 99);
            this.rdSavetoFolder.Name = "rdSavetoFolder";
            this.rdSavetoFolder.Size = new System.Drawing.Size(156, 19);
            this.rdSavetoFolder.TabIndex = 3;
            this.rdSavetoFolder.Text = "Save to a different Folder";
            this.rdSavetoFolder.UseVisualStyleBackColor = true;
            // 
            // txtSavetoDiffFolder
            // 
            this.txtSavetoDiffFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSavetoDiffFolder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSavetoDiffFolder.Location = new System.Drawing.Point(200, 100);
            this.txtSavetoDiffFolder.Name = "txtSavetoDiffFolder";
            this.txtSavetoDiffFolder.Size = new System.Drawing.Size(517, 23);
            this.txtSavetoDiffFolder.TabIndex = 5;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(257, 68);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(70, 15);
            this.lblVersion.TabIndex = 28;
            this.lblVersion.Text = "Save file as :";
            // 
            // cmbVersionBatchSettings
            // 
            this.cmbVersionBatchSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersionBatchSettings.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVersionBatchSettings.FormattingEnabled = true;
            this.cmbVersionBatchSettings.Location = new System.Drawing.Point(336, 60);
            this.cmbVersionBatchSettings.Name = "cmbVersionBatchSettings";
            this.cmbVersionBatchSettings.Size = new System.Drawing.Size(135, 23);
            this.cmbVersionBatchSettings.TabIndex = 7;
            // 
            // txtSuffix
            // 
            this.txtSuffix.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSuffix.Location = new System.Drawing.Point(336, 17);
            this.txtSuffix.MaxLength = 15;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(133, 23);
            this.txtSuffix.TabIndex = 6;
            // 
            // ToolTip1
            // 
            this.ToolTip1.ShowAlways = true;
            this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTip1.ToolTipTitle = "Drawing Purge";
            // 
            // tabBatchPurgeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpGeneralOptions);
            this.Controls.Add(this.grpPurgeItems);
            this.Controls.Add(this.grpSaveAndPurge);
            this.Name = "tabBatchPurgeSettings";
            this.Size = new System.Drawing.Size(956, 432);
            this.grpGeneralOptions.ResumeLayout(false);
            this.grpGeneralOptions.PerformLayout();
            this.grpPurgeItems.ResumeLayout(false);
            this.grpSaveAndPurge.ResumeLayout(false);
            this.grpSaveAndPurge.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
