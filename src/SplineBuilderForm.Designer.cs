namespace SplineCreator
{
    partial class SplineBuilderForm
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
            this.pnlModules = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnAddModule = new System.Windows.Forms.Button();
            this.btnAddSidewalk = new System.Windows.Forms.Button();
            this.chkFillLecks = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlModules
            // 
            this.pnlModules.AutoScroll = true;
            this.pnlModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModules.Name = "pnlModules";
            this.pnlModules.Padding = new System.Windows.Forms.Padding(6);
            this.pnlModules.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAddModule);
            this.pnlButtons.Controls.Add(this.btnAddSidewalk);
            this.pnlButtons.Controls.Add(this.chkFillLecks);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(860, 45);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnAddModule
            // 
            this.btnAddModule.Location = new System.Drawing.Point(12, 10);
            this.btnAddModule.Name = "btnAddModule";
            this.btnAddModule.Size = new System.Drawing.Size(140, 25);
            this.btnAddModule.TabIndex = 0;
            this.btnAddModule.Text = "Neues Modul";
            this.btnAddModule.Click += new System.EventHandler(this.BtnAddModuleClick);
            // 
            // btnAddSidewalk
            // 
            this.btnAddSidewalk.Location = new System.Drawing.Point(158, 10);
            this.btnAddSidewalk.Name = "btnAddSidewalk";
            this.btnAddSidewalk.Size = new System.Drawing.Size(140, 25);
            this.btnAddSidewalk.TabIndex = 1;
            this.btnAddSidewalk.Text = "Vorlage: Gehweg";
            this.btnAddSidewalk.Click += new System.EventHandler(this.BtnAddSidewalkClick);
            // 
            // chkFillLecks
            // 
            this.chkFillLecks.Location = new System.Drawing.Point(310, 11);
            this.chkFillLecks.Name = "chkFillLecks";
            this.chkFillLecks.Size = new System.Drawing.Size(330, 23);
            this.chkFillLecks.TabIndex = 2;
            this.chkFillLecks.Text = "Höhensprünge zwischen Modulen schließen";
            this.chkFillLecks.CheckedChanged += new System.EventHandler(this.ChkFillLecksCheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(674, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Erstellen";
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(764, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbrechen";
            // 
            // SplineBuilderForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(860, 400);
            this.Controls.Add(this.pnlModules);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.MinimizeBox = false;
            this.Name = "SplineBuilderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neue Spline aus Modulen";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel pnlModules;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnAddModule;
        private System.Windows.Forms.Button btnAddSidewalk;
        private System.Windows.Forms.CheckBox chkFillLecks;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
