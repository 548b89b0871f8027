namespace BelneNor.Views
{
    partial class tabDwgPurgeSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpXrefOptions;
        private System.Windows.Forms.RadioButton rdXrefAlwaysPurge;
        private System.Windows.Forms.RadioButton rdXrefPromptPurge;
        private System.Windows.Forms.RadioButton rdXrefNeverPurge;
        private System.Windows.Forms.GroupBox grpProgressResults;
        private System.Windows.Forms.RadioButton rdShowProgressInWindow;
        private System.Windows.Forms.RadioButton rdShowProgressInStatus;
        private System.Windows.Forms.GroupBox grpGeneralOptions;
        private System.Windows.Forms.CheckBox chkShowTextWindow;
        private System.Windows.Forms.CheckBox chkShowSelectedResults;
        private System.Windows.Forms.CheckBox chkScanDGNonStart;
        private System.Windows.Forms.GroupBox grpScanDGNMsg;
        private System.Windows.Forms.RadioButton rdDGNFoundStatusBar;
        private System.Windows.Forms.RadioButton rdDGNFoundInfoCenter;
        private System.Windows.Forms.RadioButton rdDGNFoundCommandLine;
        private System.Windows.Forms.LinkLabel lblDwgSetngsLocation;
        private System.Windows.Forms.TextBox txtDwgPurgeXMLFileLocation;
        private System.Windows.Forms.Button btnRelocateDwgStngsFile;
        private System.Windows.Forms.GroupBox grpPurgeItems;
        private System.Windows.Forms.CheckedListBox chkListPurgeItems;
        private System.Windows.Forms.Button btn_SelectAll;
        private System.Windows.Forms.Button btn_ClearAll;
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
            this.grpXrefOptions = new System.Windows.Forms.GroupBox();
            this.rdXrefAlwaysPurge = new System.Windows.Forms.RadioButton();
            this.rdXrefPromptPurge = new System.Windows.Forms.RadioButton();
            this.rdXrefNeverPurge = new System.Windows.Forms.RadioButton();
            this.grpProgressResults = new System.Windows.Forms.GroupBox();
            this.rdShowProgressInWindow = new System.Windows.Forms.RadioButton();
            this.rdShowProgressInStatus = new System.Windows.Forms.RadioButton();
            this.grpGeneralOptions = new System.Windows.Forms.GroupBox();
            this.chkShowTextWindow = new System.Windows.Forms.CheckBox();
            this.chkShowSelectedResults = new System.Windows.Forms.CheckBox();
            this.chkScanDGNonStart = new System.Windows.Forms.CheckBox();
            this.grpScanDGNMsg = new System.Windows.Forms.GroupBox();
            this.rdDGNFoundStatusBar = new System.Windows.Forms.RadioButton();
            this.rdDGNFoundInfoCenter = new System.Windows.Forms.RadioButton();
            this.rdDGNFoundCommandLine = new System.Windows.Forms.RadioButton();
            this.lblDwgSetngsLocation = new System.Windows.Forms.LinkLabel();
            this.txtDwgPurgeXMLFileLocation = new System.Windows.Forms.TextBox();
            this.btnRelocateDwgStngsFile = new System.Windows.Forms.Button();
            this.grpPurgeItems = new System.Windows.Forms.GroupBox();
            this.chkListPurgeItems = new System.Windows.Forms.CheckedListBox();
            this.btn_SelectAll = new System.Windows.Forms.Button();
            this.btn_ClearAll = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpXrefOptions.SuspendLayout();
            this.grpProgressResults.SuspendLayout();
            this.grpGeneralOptions.SuspendLayout();
            this.grpScanDGNMsg.SuspendLayout();
            this.grpPurgeItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpXrefOptions
            // 
            this.grpXrefOptions.Controls.Add(this.rdXrefAlwaysPurge);
            this.grpXrefOptions.Controls.Add(this.rdXrefPromptPurge);
            this.grpXrefOptions.Controls.Add(this.rdXrefNeverPurge);
            this.grpXrefOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpXrefOptions.Location = new System.Drawing.Point(3, 3);
            this.grpXrefOptions.Name = "grpXrefOptions";
            this.grpXrefOptions.Size = new System.Drawing.Size(357, 105);
            this.grpXrefOptions.TabIndex = 0;
            this.grpXrefOptions.TabStop = false;
            this.grpXrefOptions.Text = "Xref Options";
            // 
            // rdXrefAlwaysPurge
            // 
            this.rdXrefAlwaysPurge.AutoSize = true;
            this.rdXrefAlwaysPurge.Location = new System.Drawing.Point(11, 22);
            this.rdXrefAlwaysPurge.Name = "rdXrefAlwaysPurge";
            this.rdXrefAlwaysPurge.Size = new System.Drawing.Size(96, 19);
            this.rdXrefAlwaysPurge.TabIndex = 0;
            this.rdXrefAlwaysPurge.Text = "Always purge";
            this.rdXrefAlwaysPurge.UseVisualStyleBackColor = true;
            // 
            // rdXrefPromptPurge
            // 
            this.rdXrefPromptPurge.AutoSize = true;
            this.rdXrefPromptPurge.Location = new System.Drawing.Point(11, 49);
            this.rdXrefPromptPurge.Name = "rdXrefPromptPurge";
            this.rdXrefPromptPurge.Size = new System.Drawing.Size(96, 19);
            this.rdXrefPromptPurge.TabIndex = 1;
            this.rdXrefPromptPurge.Text = "Ask first";
            this.rdXrefPromptPurge.UseVisualStyleBackColor = true;
            // 
            // rdXrefNeverPurge
            // 
            this.rdXrefNeverPurge.AutoSize = true;
            this.rdXrefNeverPurge.Location = new System.Drawing.Point(11, 76);
            this.rdXrefNeverPurge.Name = "rdXrefNeverPurge";
            this.rdXrefNeverPurge.Size = new System.Drawing.Size(96, 19);
            this.rdXrefNeverPurge.TabIndex = 2;
            this.rdXrefNeverPurge.Text = "Never";
            this.rdXrefNeverPurge.UseVisualStyleBackColor = true;
            // 
            // grpProgressResults
            // 
            this.grpProgressResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpProgressResults.Controls.Add(this.rdShowProgressInWindow);
            this.grpProgressResults.Controls.Add(this.rdShowProgressInStatus);
            this.grpProgressResults.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpProgressResults.Location = new System.Drawing.Point(366, 3);
            this.grpProgressResults.Name = "grpProgressResults";
            this.grpProgressResults.Size = new System.Drawing.Size(358, 105);
            this.grpProgressResults.TabIndex = 1;
            this.grpProgressResults.TabStop = false;
            this.grpProgressResults.Text = "Progress and Results";
            // 
            // rdShowProgressInWindow
            // 
            this.rdShowProgressInWindow.AutoSize = true;
            this.rdShowProgressInWindow.Location = new System.Drawing.Point(11, 22);
            this.rdShowProgressInWindow.Name = "rdShowProgressInWindow";
            this.rdShowProgressInWindow.Size = new System.Drawing.Size(70, 19);
            this.rdShowProgressInWindow.TabIndex = 0;
            this.rdShowProgressInWindow.Text = "Window";
            this.rdShowProgressInWindow.UseVisualStyleBackColor = true;
            // 
            // rdShowProgressInStatus
            // 
            this.rdShowProgressInStatus.AutoSize = true;
            this.rdShowProgressInStatus.Location = new System.Drawing.Point(11, 49);
            this.rdShowProgressInStatus.Name = "rdShowProgressInStatus";
            this.rdShowProgressInStatus.Size = new System.Drawing.Size(78, 19);
            this.rdShowProgressInStatus.TabIndex = 1;
            this.rdShowProgressInStatus.Text = "Status bar";
            this.rdShowProgressInStatus.UseVisualStyleBackColor = true;
            // 
            // grpGeneralOptions
            // 
            this.grpGeneralOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGeneralOptions.Controls.Add(this.chkShowTextWindow);
            this.grpGeneralOptions.Controls.Add(this.chkShowSelectedResults);
            this.grpGeneralOptions.Controls.Add(this.chkScanDGNonStart);
            this.grpGeneralOptions.Controls.Add(this.grpScanDGNMsg);
            this.grpGeneralOptions.Controls.Add(this.lblDwgSetngsLocation);
            this.grpGeneralOptions.Controls.Add(this.txtDwgPurgeXMLFileLocation);
            this.grpGeneralOptions.Controls.Add(this.btnRelocateDwgStngsFile);
            this.grpGeneralOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGeneralOptions.Location = new System.Drawing.Point(3, 114);
            this.grpGeneralOptions.Name = "grpGeneralOptions";
            this.grpGeneralOptions.Size = new System.Drawing.Size(721, 270);
            this.grpGeneralOptions.TabIndex = 2;
            this.grpGeneralOptions.TabStop = false;
            this.grpGeneralOptions.Text = "General Options";
            // 
            // chkShowTextWindow
            // 
            this.chkShowTextWindow.AutoSize = true;
            this.chkShowTextWindow.Location = new System.Drawing.Point(11, 22);
            this.chkShowTextWindow.Name = "chkShowTextWindow";
            this.chkShowTextWindow.Size = new System.Drawing.Size(118, 19);
            this.chkShowTextWindow.TabIndex = 0;
            this.chkShowTextWindow.Text = "Show text window";
            this.chkShowTextWindow.UseVisualStyleBackColor = true;
            // 
            // chkShowSelectedResults
            // 
            this.chkShowSelectedResults.AutoSize = true;
            this.chkShowSelectedResults.Location = new System.Drawing.Point(11, 49);
            this.chkShowSelectedResults.Name = "chkShowSelectedResults";
            this.chkShowSelectedResults.Size = new System.Drawing.Size(138, 19);
            this.chkShowSelectedResults.TabIndex = 1;
            this.chkShowSelectedResults.Text = "Selected results only";
            this.chkShowSelectedResults.UseVisualStyleBackColor = true;
            // 
            // chkScanDGNonStart
            // 
            this.chkScanDGNonStart.AutoSize = true;
            this.chkScanDGNonStart.Checked = true;
            this.chkScanDGNonStart.Location = new System.Drawing.Point(11, 76);
            this.chkScanDGNonStart.Name = "chkScanDGNonStart";
            this.chkScanDGNonStart.Size = new System.Drawing.Size(116, 19);
            this.chkScanDGNonStart.TabIndex = 2;
            this.chkScanDGNonStart.Text = "Scan for DGN data";
            this.chkScanDGNonStart.UseVisualStyleBackColor = true;
            // 
            // grpScanDGNMsg
            // 
            this.grpScanDGNMsg.Controls.Add(this.rdDGNFoundStatusBar);
            this.grpScanDGNMsg.Controls.Add(this.rdDGNFoundInfoCenter);
            this.grpScanDGNMsg.Controls.Add(this.rdDGNFoundCommandLine);
            this.grpScanDGNMsg.Location = new System.Drawing.Point(29, 101);
            this.grpScanDGNMsg.Name = "grpScanDGNMsg";
            this.grpScanDGNMsg.Size = new System.Drawing.Size(330, 100);
            this.grpScanDGNMsg.TabIndex = 3;
            this.grpScanDGNMsg.TabStop = false;
            this.grpScanDGNMsg.Text = "Show DGN message in";
            // 
            // rdDGNFoundStatusBar
            // 
            this.rdDGNFoundStatusBar.AutoSize = true;
            this.rdDGNFoundStatusBar.Location = new System.Drawing.Point(11, 22);
            this.rdDGNFoundStatusBar.Name = "rdDGNFoundStatusBar";
            this.rdDGNFoundStatusBar.Size = new System.Drawing.Size(78, 19);
            this.rdDGNFoundStatusBar.TabIndex = 0;
            this.rdDGNFoundStatusBar.Text = "Status bar";
            this.rdDGNFoundStatusBar.UseVisualStyleBackColor = true;
            // 
            // rdDGNFoundInfoCenter
            // 
            this.rdDGNFoundInfoCenter.AutoSize = true;
            this.rdDGNFoundInfoCenter.Location = new System.Drawing.Point(11, 47);
            this.rdDGNFoundInfoCenter.Name = "rdDGNFoundInfoCenter";
            this.rdDGNFoundInfoCenter.Size = new System.Drawing.Size(84, 19);
            this.rdDGNFoundInfoCenter.TabIndex = 1;
            this.rdDGNFoundInfoCenter.Text = "Info center";
            this.rdDGNFoundInfoCenter.UseVisualStyleBackColor = true;
            // 
            // rdDGNFoundCommandLine
            // 
            this.rdDGNFoundCommandLine.AutoSize = true;
            this.rdDGNFoundCommandLine.Location = new System.Drawing.Point(11, 72);
            this.rdDGNFoundCommandLine.Name = "rdDGNFoundCommandLine";
            this.rdDGNFoundCommandLine.Size = new System.Drawing.Size(102, 19);
            this.rdDGNFoundCommandLine.TabIndex = 2;
            this.rdDGNFoundCommandLine.Text = "Command line";
            this.rdDGNFoundCommandLine.UseVisualStyleBackColor = true;
            // 
            // lblDwgSetngsLocation
            // 
            this.lblDwgSetngsLocation.AutoSize = true;
            this.lblDwgSetngsLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDwgSetngsLocation.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lblDwgSetngsLocation.Location = new System.Drawing.Point(8, 215);
            this.lblDwgSetngsLocation.Name = "lblDwgSetngsLocation";
            this.lblDwgSetngsLocation.Size = new System.Drawing.Size(119, 15);
            this.lblDwgSetngsLocation.TabIndex = 4;
            this.lblDwgSetngsLocation.TabStop = true;
            this.lblDwgSetngsLocation.Text = "Settings File Location";
            // 
            // txtDwgPurgeXMLFileLocation
            // 
            this.txtDwgPurgeXMLFileLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDwgPurgeXMLFileLocation.BackColor = System.Drawing.SystemColors.Menu;
            this.txtDwgPurgeXMLFileLocation.Location = new System.Drawing.Point(6, 235);
            this.txtDwgPurgeXMLFileLocation.Name = "txtDwgPurgeXMLFileLocation";
            this.txtDwgPurgeXMLFileLocation.ReadOnly = true;
            this.txtDwgPurgeXMLFileLocation.Size = new System.Drawing.Size(669, 23);
            this.txtDwgPurgeXMLFileLocation.TabIndex = 5;
            // 
            // btnRelocateDwgStngsFile
            // 
            this.btnRelocateDwgStngsFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRelocateDwgStngsFile.Location = new System.Drawing.Point(681, 234);
            this.btnRelocateDwgStngsFile.Name = "btnRelocateDwgStngsFile";
            this.btnRelocateDwgStngsFile.Size = new System.Drawing.Size(31, 25);
            this.btnRelocateDwgStngsFile.TabIndex = 6;
            this.btnRelocateDwgStngsFile.UseVisualStyleBackColor = true;
            // 
            // grpPurgeItems
            // 
            this.grpPurgeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPurgeItems.Controls.Add(this.chkListPurgeItems);
            this.grpPurgeItems.Controls.Add(this.btn_SelectAll);
            this.grpPurgeItems.Controls.Add(this.btn_ClearAll);
            this.grpPurgeItems.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPurgeItems.Location = new System.Drawing.Point(730, 3);
            this.grpPurgeItems.Name = "grpPurgeItems";
            this.grpPurgeItems.Size = new System.Drawing.Size(231, 397);
            this.grpPurgeItems.TabIndex = 3;
            this.grpPurgeItems.TabStop = false;
            this.grpPurgeItems.Text = "Select items to Purge";
            // 
            // chkListPurgeItems
            // 
            this.chkListPurgeItems.CheckOnClick = true;
            this.chkListPurgeItems.FormattingEnabled = true;
            this.chkListPurgeItems.Location = new System.Drawing.Point(6, 19);
            this.chkListPurgeItems.Margin = new System.Windows.Forms.Padding(1);
            this.chkListPurgeItems.Name = "chkListPurgeItems";
            this.chkListPurgeItems.Size = new System.Drawing.Size(219, 346);
            this.chkListPurgeItems.TabIndex = 0;
            // 
            // btn_SelectAll
            // 
            this.btn_SelectAll.Location = new System.Drawing.Point(6, 366);
            this.btn_SelectAll.Name = "btn_SelectAll";
            this.btn_SelectAll.Size = new System.Drawing.Size(98, 24);
            this.btn_SelectAll.TabIndex = 1;
            this.btn_SelectAll.Text = "Select All";
            this.btn_SelectAll.UseVisualStyleBackColor = true;
            // 
            // btn_ClearAll
            // 
            this.btn_ClearAll.Location = new System.Drawing.Point(116, 366);
            this.btn_ClearAll.Name = "btn_ClearAll";
            this.btn_ClearAll.Size = new System.Drawing.Size(98, 24);
            this.btn_ClearAll.TabIndex = 2;
            this.btn_ClearAll.Text = "Clear All";
            this.btn_ClearAll.UseVisualStyleBackColor = true;
            // 
            // ToolTip1
            // 
            this.ToolTip1.ShowAlways = true;
            this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTip1.ToolTipTitle = "BelneNor";
            // 
            // tabDwgPurgeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpXrefOptions);
            this.Controls.Add(this.grpProgressResults);
            this.Controls.Add(this.grpGeneralOptions);
            this.Controls.Add(this.grpPurgeItems);
            this.Name = "tabDwgPurgeSettings";
            this.Size = new System.Drawing.Size(966, 404);
            this.grpXrefOptions.ResumeLayout(false);
            this.grpXrefOptions.PerformLayout();
            this.grpProgressResults.ResumeLayout(false);
            this.grpProgressResults.PerformLayout();
            this.grpGeneralOptions.ResumeLayout(false);
            this.grpGeneralOptions.PerformLayout();
            this.grpScanDGNMsg.ResumeLayout(false);
            this.grpScanDGNMsg.PerformLayout();
            this.grpPurgeItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
