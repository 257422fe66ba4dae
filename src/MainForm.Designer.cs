namespace SplineCreator
{
    partial class MainForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHeightProfiles = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTextures = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPathes = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.canvas = new System.Windows.Forms.PictureBox();
            this.texturePreview = new SplineCreator.TextureRenderImage();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.lstTextures = new System.Windows.Forms.ListBox();
            this.lblTextures = new System.Windows.Forms.Label();
            this.lblLog = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.texturePreview)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuView});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.mnuSave,
            this.mnuSaveAs,
            this.mnuSeparator1,
            this.mnuImport,
            this.mnuExport,
            this.mnuSeparator2,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&Datei";
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNew.Text = "&Neu aus Modulen...";
            this.mnuNew.Click += new System.EventHandler(this.MnuNewClick);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuOpen.Text = "Ö&ffnen...";
            this.mnuOpen.Click += new System.EventHandler(this.MnuOpenClick);
            // 
            // mnuSave
            // 
            this.mnuSave.Enabled = false;
            this.mnuSave.Name = "mnuSave";
            this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuSave.Text = "&Speichern";
            this.mnuSave.Click += new System.EventHandler(this.MnuSaveClick);
            // 
            // mnuSaveAs
            // 
            this.mnuSaveAs.Enabled = false;
            this.mnuSaveAs.Name = "mnuSaveAs";
            this.mnuSaveAs.Text = "Speichern &unter...";
            this.mnuSaveAs.Click += new System.EventHandler(this.MnuSaveAsClick);
            // 
            // mnuSeparator1
            // 
            this.mnuSeparator1.Name = "mnuSeparator1";
            // 
            // mnuImport
            // 
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Text = ".sli &importieren...";
            this.mnuImport.Click += new System.EventHandler(this.MnuImportClick);
            // 
            // mnuExport
            // 
            this.mnuExport.Enabled = false;
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Text = ".sli &exportieren...";
            this.mnuExport.Click += new System.EventHandler(this.MnuExportClick);
            // 
            // mnuSeparator2
            // 
            this.mnuSeparator2.Name = "mnuSeparator2";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "&Beenden";
            this.mnuExit.Click += new System.EventHandler(this.MnuExitClick);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUndo});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "&Bearbeiten";
            // 
            // mnuUndo
            // 
            this.mnuUndo.Enabled = false;
            this.mnuUndo.Name = "mnuUndo";
            this.mnuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuUndo.Text = "&Rückgängig";
            this.mnuUndo.Click += new System.EventHandler(this.MnuUndoClick);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHeightProfiles,
            this.mnuTextures,
            this.mnuPathes});
            this.mnuView.Name = "mnuView";
            this.mnuView.Text = "&Ansicht";
            // 
            // mnuHeightProfiles
            // 
            this.mnuHeightProfiles.Checked = true;
            this.mnuHeightProfiles.CheckOnClick = true;
            this.mnuHeightProfiles.Name = "mnuHeightProfiles";
            this.mnuHeightProfiles.Text = "&Höhenprofile";
            this.mnuHeightProfiles.CheckedChanged += new System.EventHandler(this.MnuViewCheckedChanged);
            // 
            // mnuTextures
            // 
            this.mnuTextures.Checked = true;
            this.mnuTextures.CheckOnClick = true;
            this.mnuTextures.Name = "mnuTextures";
            this.mnuTextures.Text = "&Texturen";
            this.mnuTextures.CheckedChanged += new System.EventHandler(this.MnuViewCheckedChanged);
            // 
            // mnuPathes
            // 
            this.mnuPathes.Checked = true;
            this.mnuPathes.CheckOnClick = true;
            this.mnuPathes.Name = "mnuPathes";
            this.mnuPathes.Text = "&Pfade";
            this.mnuPathes.CheckedChanged += new System.EventHandler(this.MnuViewCheckedChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPosition,
            this.lblHint});
            this.statusStrip.Location = new System.Drawing.Point(0, 678);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // lblPosition
            // 
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(160, 17);
            this.lblPosition.AutoSize = false;
            this.lblPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHint
            // 
            this.lblHint.Name = "lblHint";
            this.lblHint.Text = "Mausrad: Zoomen · Ziehen: Verschieben · Klick: Auswählen";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 24);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Size = new System.Drawing.Size(1000, 654);
            this.splitContainer.SplitterDistance = 700;
            this.splitContainer.TabIndex = 1;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.canvas);
            this.splitContainer.Panel1.Controls.Add(this.texturePreview);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.propertyGrid);
            this.splitContainer.Panel2.Controls.Add(this.lstTextures);
            this.splitContainer.Panel2.Controls.Add(this.lblTextures);
            this.splitContainer.Panel2.Controls.Add(this.lblLog);
            this.splitContainer.Panel2.Controls.Add(this.txtLog);
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas.Name = "canvas";
            this.canvas.TabStop = false;
            this.canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.CanvasPaint);
            this.canvas.Resize += new System.EventHandler(this.CanvasResize);
            this.canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CanvasMouseDown);
            this.canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CanvasMouseMove);
            this.canvas.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.CanvasMouseWheel);
            // 
            // texturePreview
            // 
            this.texturePreview.BackColor = System.Drawing.Color.LightGray;
            this.texturePreview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.texturePreview.Name = "texturePreview";
            this.texturePreview.Size = new System.Drawing.Size(700, 230);
            this.texturePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.texturePreview.TabStop = false;
            // 
            // propertyGrid
            // 
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.TabIndex = 1;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGridPropertyValueChanged);
            this.propertyGrid.SelectedObjectsChanged += new System.EventHandler(this.PropertyGridSelectedObjectsChanged);
            // 
            // lstTextures
            // 
            this.lstTextures.DisplayMember = "SimpleFilename";
            this.lstTextures.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstTextures.Name = "lstTextures";
            this.lstTextures.Size = new System.Drawing.Size(296, 108);
            this.lstTextures.TabIndex = 0;
            this.lstTextures.SelectedIndexChanged += new System.EventHandler(this.LstTexturesSelectedIndexChanged);
            // 
            // lblTextures
            // 
            this.lblTextures.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTextures.Name = "lblTextures";
            this.lblTextures.Size = new System.Drawing.Size(296, 20);
            this.lblTextures.Text = "Texturen:";
            // 
            // lblLog
            // 
            this.lblLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLog.Name = "lblLog";
            this.lblLog.Size = new System.Drawing.Size(296, 20);
            this.lblLog.Text = "Import-Protokoll:";
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(296, 160);
            this.txtLog.TabIndex = 2;
            this.txtLog.WordWrap = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spline Creator";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.texturePreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuOpen;
        private System.Windows.Forms.ToolStripMenuItem mnuSave;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuUndo;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuHeightProfiles;
        private System.Windows.Forms.ToolStripMenuItem mnuTextures;
        private System.Windows.Forms.ToolStripMenuItem mnuPathes;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblPosition;
        private System.Windows.Forms.ToolStripStatusLabel lblHint;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.PictureBox canvas;
        private SplineCreator.TextureRenderImage texturePreview;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.ListBox lstTextures;
        private System.Windows.Forms.Label lblTextures;
        private System.Windows.Forms.Label lblLog;
        private System.Windows.Forms.TextBox txtLog;
    }
}
