namespace BelneNor.Views
{
    partial class tabAbout
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblAboutMe;
        private System.Windows.Forms.ComboBox cmbLangSelctn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel lblHelp;
        private System.Windows.Forms.Label lblLangInfo;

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
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAboutMe = new System.Windows.Forms.Label();
            this.cmbLangSelctn = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.LinkLabel();
            this.lblLangInfo = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.Controls.Add(this.lblAboutMe);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1002, 91);
            this.panel2.TabIndex = 14;
            // 
            // lblAboutMe
            // 
            this.lblAboutMe.AutoSize = true;
            this.lblAboutMe.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutMe.Location = new System.Drawing.Point(7, 7);
            this.lblAboutMe.Name = "lblAboutMe";
            this.lblAboutMe.Size = new System.Drawing.Size(64, 60);
            this.lblAboutMe.TabIndex = 1;
            this.lblAboutMe.Text = "lbl_Version\r\n2\r\n3\r\n4";
            // 
            // cmbLangSelctn
            // 
            this.cmbLangSelctn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLangSelctn.FormattingEnabled = true;
            this.cmbLangSelctn.Location = new System.Drawing.Point(128, 117);
            this.cmbLangSelctn.Name = "cmbLangSelctn";
            this.cmbLangSelctn.Size = new System.Drawing.Size(121, 21);
            this.cmbLangSelctn.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Select Language";
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Location = new System.Drawing.Point(255, 125);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(29, 13);
            this.lblHelp.TabIndex = 17;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "Help";
            // 
            // lblLangInfo
            // 
            this.lblLangInfo.AutoSize = true;
            this.lblLangInfo.Location = new System.Drawing.Point(128, 145);
            this.lblLangInfo.Name = "lblLangInfo";
            this.lblLangInfo.Size = new System.Drawing.Size(0, 13);
            this.lblLangInfo.TabIndex = 18;
            // 
            // tabAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLangInfo);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbLangSelctn);
            this.Controls.Add(this.panel2);
            this.Name = "tabAbout";
            this.Size = new System.Drawing.Size(1008, 464);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
