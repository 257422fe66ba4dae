using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SplineCreator.Settings;

namespace SplineCreator
{
    /// <summary>
    /// Main window: draws the loaded project and holds the file, edit and view commands.
    /// </summary>
    public partial class MainForm : Form
    {
        private const string ProjectFilter = "Spline-Projekt (*.xml)|*.xml|Alle Dateien (*.*)|*.*";
        /// <summary>
        /// File given on the command line, opened once the window is shown.
        /// </summary>
        private string incomingFileArg;
        /// <summary>
        /// Last mouse X on the canvas, for panning while the left button is held.
        /// </summary>
        private int lastMouseX;
        /// <summary>
        /// Copy of the object in the property grid as it was before the next edit.
        /// </summary>
        private object beforeEdit;

        /// <summary>
        /// Gets the renderer that draws the canvas and holds the project.
        /// </summary>
        internal SplineRenderer Renderer { get; private set; }

        /// <summary>
        /// Gets the project that is shown, or null.
        /// </summary>
        internal SplineProject Project
        {
            get { return Renderer.Project; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        public MainForm()
        {
            // The renderer comes first: the layout already sizes the canvas.
            Renderer = new SplineRenderer();
            // 20 px per metre: a profile of 40 m fits a canvas of 800 px.
            Renderer.ZoomFactor = 20;
            Renderer.ProjectChanged += RendererProjectChanged;
            InitializeComponent();
            texturePreview.SetProject(Renderer);
        }

        /// <summary>
        /// Sets a file (.sli or project file) that is opened once the window is shown.
        /// </summary>
        /// <param name="fileName">The file.</param>
        public void SetIncomingFileArg(string fileName)
        {
            incomingFileArg = fileName;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (incomingFileArg != null)
            {
                OpenFile(incomingFileArg);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !ConfirmDiscard();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Opens a .sli file through the importer and shows its log, any other file as a project file.
        /// </summary>
        /// <param name="fileName">The file.</param>
        internal void OpenFile(string fileName)
        {
            if (IsSli(fileName))
            {
                var importer = new SliImporter(fileName);
                var project = importer.CreateProject();
                ShowProject(project);
                txtLog.Lines = importer.Log.Concat(project.UnknownLines).ToArray();
            }
            else
            {
                var project = SplineProject.Load(fileName);
                project.FileName = fileName;
                ShowProject(project);
            }
        }

        private static bool IsSli(string fileName)
        {
            return string.Equals(Path.GetExtension(fileName), ".sli", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Shows the project on the canvas, in the texture list and in the title.
        /// </summary>
        /// <param name="project">The project.</param>
        internal void ShowProject(SplineProject project)
        {
            project.FileNameChanged += (sender, e) => UpdateTitle();
            propertyGrid.SelectedObject = null;
            txtLog.Clear();
            lstTextures.Items.Clear();
            lstTextures.Items.AddRange(project.Textures.ToArray());
            mnuSave.Enabled = mnuSaveAs.Enabled = mnuExport.Enabled = mnuUndo.Enabled = true;
            Renderer.SetProject(project);
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            Text = "Spline Creator" + (string.IsNullOrEmpty(Project.FileName) ? "" : " - " + Path.GetFileName(Project.FileName));
        }

        private void RendererProjectChanged(object sender, EventArgs e)
        {
            texturePreview.InvalidateImage();
            canvas.Invalidate();
        }

        /// <summary>
        /// Marks the project as changed and draws it again.
        /// </summary>
        private void ProjectEdited()
        {
            Project.UnsavedChanges = true;
            Renderer.SetProject(Project);
        }

        /// <summary>
        /// Asks what to do with unsaved changes before the project is closed or replaced.
        /// </summary>
        /// <returns><c>true</c> if the project may be closed.</returns>
        private bool ConfirmDiscard()
        {
            if (Project == null || !Project.UnsavedChanges)
            {
                return true;
            }
            switch (MessageBox.Show(this, "Das Projekt enthält ungespeicherte Änderungen. Jetzt speichern?", Text,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return Save();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Saves to the project file; asks for one when the project has none or came from a .sli.
        /// </summary>
        /// <returns><c>true</c> if the project was saved.</returns>
        private bool Save()
        {
            if (string.IsNullOrEmpty(Project.FileName) || IsSli(Project.FileName))
            {
                return SaveAs();
            }
            SaveProject(Project.FileName);
            return true;
        }

        private bool SaveAs()
        {
            using (var dlg = new SaveFileDialog { Filter = ProjectFilter })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                SaveProject(dlg.FileName);
                return true;
            }
        }

        /// <summary>
        /// Saves the project into the given project file, which becomes its file name.
        /// </summary>
        /// <param name="fileName">The file.</param>
        internal void SaveProject(string fileName)
        {
            // Cleared first, so that the file itself holds no unsaved changes.
            Project.UnsavedChanges = false;
            Project.Save(fileName);
            Project.FileName = fileName;
        }

        /// <summary>
        /// Exports the project to a .sli file and keeps the author for the next export.
        /// </summary>
        /// <param name="settings">The export settings.</param>
        internal void Export(SplineExporter.Settings settings)
        {
            // The exporter changes the project itself (author, height profiles, pathes), also
            // when it fails.
            Project.SaveState();
            try
            {
                new SplineExporter(Project, settings).Export();
            }
            finally
            {
                Ini.SetConfig("author", settings.Author);
                ProjectEdited();
            }
        }

        /// <summary>
        /// Shows the previous state of the project, if there is one.
        /// </summary>
        internal void Undo()
        {
            var old = SplineProject.ApplyUndo(Project);
            if (old == null)
            {
                return;
            }
            // An undo step holds the four lists only; everything else stays as it is now.
            old.FileName = Project.FileName;
            old.Directory = Project.Directory;
            old.Author = Project.Author;
            old.DefaultLength = Project.DefaultLength;
            old.HalfCantWidth = Project.HalfCantWidth;
            old.UnsavedChanges = true;
            ShowProject(old);
        }

        #region Menu
        void MnuNewClick(object sender, EventArgs e)
        {
            if (!ConfirmDiscard())
            {
                return;
            }
            using (var dlg = new SplineBuilderForm())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    ShowProject(dlg.Project);
                }
            }
        }

        void MnuOpenClick(object sender, EventArgs e)
        {
            OpenWithDialog("Spline-Projekt oder .sli (*.xml;*.sli)|*.xml;*.sli|" + ProjectFilter);
        }

        void MnuImportClick(object sender, EventArgs e)
        {
            OpenWithDialog("Spline (*.sli)|*.sli");
        }

        private void OpenWithDialog(string filter)
        {
            if (!ConfirmDiscard())
            {
                return;
            }
            using (var dlg = new OpenFileDialog { Filter = filter })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(dlg.FileName);
                }
            }
        }

        void MnuSaveClick(object sender, EventArgs e)
        {
            Save();
        }

        void MnuSaveAsClick(object sender, EventArgs e)
        {
            SaveAs();
        }

        void MnuExportClick(object sender, EventArgs e)
        {
            using (var dlg = new ExportForm(Ini.GetConfig("author")))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        Export(dlg.ExportSettings);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "Der Export ist fehlgeschlagen: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        void MnuExitClick(object sender, EventArgs e)
        {
            Close();
        }

        void MnuUndoClick(object sender, EventArgs e)
        {
            Undo();
        }

        void MnuViewCheckedChanged(object sender, EventArgs e)
        {
            Renderer.DrawHeightProfiles = mnuHeightProfiles.Checked;
            Renderer.DrawTextures = mnuTextures.Checked;
            Renderer.DrawPathes = mnuPathes.Checked;
            canvas.Invalidate();
        }
        #endregion

        #region Canvas
        void CanvasResize(object sender, EventArgs e)
        {
            if (canvas.Width > 0 && canvas.Height > 0)
            {
                Renderer.SetSize(canvas.ClientSize);
                Renderer.DeviceWidth = canvas.ClientSize.Width;
                Renderer.DeviceHeight = canvas.ClientSize.Height;
                canvas.Invalidate();
            }
        }

        void CanvasPaint(object sender, PaintEventArgs e)
        {
            Renderer.Draw(e.Graphics);
        }

        void CanvasMouseWheel(object sender, MouseEventArgs e)
        {
            Renderer.ZoomFactor = Math.Max(1, e.Delta > 0 ? Renderer.ZoomFactor * 5 / 4 + 1 : Renderer.ZoomFactor * 4 / 5);
            canvas.Invalidate();
        }

        void CanvasMouseDown(object sender, MouseEventArgs e)
        {
            // The mouse wheel goes to the focused control.
            canvas.Focus();
            lastMouseX = e.X;
            if (e.Button == MouseButtons.Left && Renderer.IsObjectAtPos(e.X, e.Y))
            {
                propertyGrid.SelectedObject = Renderer.GetObjectAtPos(e.X, e.Y);
            }
        }

        void CanvasMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Renderer.Padding += e.X - lastMouseX;
                lastMouseX = e.X;
            }
            Renderer.MousePos = e.Location;
            var pt = Renderer.PointToProfile(e.Location);
            lblPosition.Text = string.Format("X: {0:0.00}  Y: {1:0.00}", pt.X, pt.Y);
            if (Renderer.IsObjectAtPos(e.X, e.Y))
            {
                Renderer.TooltipText = Renderer.GetObjectAtPos(e.X, e.Y).ToString();
                Renderer.TooltipLocation = e.Location;
            }
            else
            {
                Renderer.TooltipLocation = Point.Empty;
            }
            canvas.Invalidate();
        }
        #endregion

        #region Properties
        void LstTexturesSelectedIndexChanged(object sender, EventArgs e)
        {
            propertyGrid.SelectedObject = lstTextures.SelectedItem;
        }

        void PropertyGridSelectedObjectsChanged(object sender, EventArgs e)
        {
            var selected = propertyGrid.SelectedObject as ICloneable;
            beforeEdit = selected == null ? null : selected.Clone();
        }

        void PropertyGridPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The value from before the edit is put back for the moment of SaveState, so that the
            // undo step holds the state before the edit. (Mono's OldValue is the new value.)
            var descriptor = e.ChangedItem.PropertyDescriptor;
            var component = propertyGrid.SelectedObject;
            var newValue = descriptor.GetValue(component);
            descriptor.SetValue(component, descriptor.GetValue(beforeEdit));
            Project.SaveState();
            descriptor.SetValue(component, newValue);
            beforeEdit = ((ICloneable)component).Clone();
            ProjectEdited();
        }
        #endregion
    }
}
