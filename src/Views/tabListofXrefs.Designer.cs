namespace BelneNor.Views
{
    partial class tabListofXrefs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button btnAddXrefs;
        private System.Windows.Forms.TreeView treeXrefs;
        private System.Windows.Forms.ImageList imgListXrefs;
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
            this.lblNote = new System.Windows.Forms.Label();
            this.btnAddXrefs = new System.Windows.Forms.Button();
            this.treeXrefs = new System.Windows.Forms.TreeView();
            this.imgListXrefs = new System.Windows.Forms.ImageList(this.components);
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblNote
            // 
            this.lblNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNote.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.Location = new System.Drawing.Point(3, 3);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(802, 32);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = "lblNote";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddXrefs
            // 
            this.btnAddXrefs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddXrefs.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddXrefs.Location = new System.Drawing.Point(811, 6);
            this.btnAddXrefs.Name = "btnAddXrefs";
            this.btnAddXrefs.Size = new System.Drawing.Size(194, 27);
            this.btnAddXrefs.TabIndex = 1;
            this.btnAddXrefs.Text = "Add Xrefs to Batch List";
            this.btnAddXrefs.UseVisualStyleBackColor = true;
            // 
            // treeXrefs
            // 
            this.treeXrefs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeXrefs.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeXrefs.HideSelection = false;
            this.treeXrefs.ImageIndex = 0;
            this.treeXrefs.ImageList = this.imgListXrefs;
            this.treeXrefs.Location = new System.Drawing.Point(3, 39);
            this.treeXrefs.Name = "treeXrefs";
            this.treeXrefs.SelectedImageIndex = 0;
            this.treeXrefs.Size = new System.Drawing.Size(1002, 422);
            this.treeXrefs.TabIndex = 2;
            // 
            // imgListXrefs
            // 
            this.imgListXrefs.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgListXrefs.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListXrefs.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ToolTip1
            // 
            this.ToolTip1.ShowAlways = true;
            this.ToolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTip1.ToolTipTitle = "BelneNor";
            // 
            // tabListofXrefs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnAddXrefs);
            this.Controls.Add(this.treeXrefs);
            this.Name = "tabListofXrefs";
            this.Size = new System.Drawing.Size(1008, 464);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
