namespace SplineCreator
{
    partial class ExportForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkCopyTextures = new System.Windows.Forms.CheckBox();
            this.chkRemoveHeightProfs = new System.Windows.Forms.CheckBox();
            this.chkAsTerrainSpline = new System.Windows.Forms.CheckBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 15);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(100, 23);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "Zieldatei:";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(118, 12);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(300, 21);
            this.txtFile.TabIndex = 1;
            this.txtFile.TextChanged += new System.EventHandler(this.TxtFileTextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(424, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(34, 25);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.BtnBrowseClick);
            // 
            // chkCopyTextures
            // 
            this.chkCopyTextures.Location = new System.Drawing.Point(12, 45);
            this.chkCopyTextures.Name = "chkCopyTextures";
            this.chkCopyTextures.Size = new System.Drawing.Size(446, 23);
            this.chkCopyTextures.TabIndex = 3;
            this.chkCopyTextures.Text = "Texturen in den Ordner \"texture\" neben der Zieldatei kopieren";
            // 
            // chkRemoveHeightProfs
            // 
            this.chkRemoveHeightProfs.Location = new System.Drawing.Point(12, 70);
            this.chkRemoveHeightProfs.Name = "chkRemoveHeightProfs";
            this.chkRemoveHeightProfs.Size = new System.Drawing.Size(446, 23);
            this.chkRemoveHeightProfs.TabIndex = 4;
            this.chkRemoveHeightProfs.Text = "Ohne Höhenprofile exportieren";
            // 
            // chkAsTerrainSpline
            // 
            this.chkAsTerrainSpline.Location = new System.Drawing.Point(12, 95);
            this.chkAsTerrainSpline.Name = "chkAsTerrainSpline";
            this.chkAsTerrainSpline.Size = new System.Drawing.Size(446, 23);
            this.chkAsTerrainSpline.TabIndex = 5;
            this.chkAsTerrainSpline.Text = "Als Geländespline exportieren (ohne Pfade)";
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(12, 131);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(100, 23);
            this.lblAuthor.TabIndex = 6;
            this.lblAuthor.Text = "Autor:";
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(118, 128);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(340, 21);
            this.txtAuthor.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(278, 165);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Exportieren";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(374, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Abbrechen";
            // 
            // ExportForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(470, 202);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.chkCopyTextures);
            this.Controls.Add(this.chkRemoveHeightProfs);
            this.Controls.Add(this.chkAsTerrainSpline);
            this.Controls.Add(this.lblAuthor);
            this.Controls.Add(this.txtAuthor);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Als .sli exportieren";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox chkCopyTextures;
        private System.Windows.Forms.CheckBox chkRemoveHeightProfs;
        private System.Windows.Forms.CheckBox chkAsTerrainSpline;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.TextBox txtAuthor;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
