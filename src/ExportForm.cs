using System;
using System.IO;
using System.Windows.Forms;

namespace SplineCreator
{
    /// <summary>
    /// Dialog that asks for the target file and the settings of a .sli export.
    /// </summary>
    public partial class ExportForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportForm"/> class.
        /// </summary>
        /// <param name="author">The author that is filled in.</param>
        public ExportForm(string author)
        {
            InitializeComponent();
            txtAuthor.Text = author;
        }

        /// <summary>
        /// Gets the export settings from the dialog's fields.
        /// </summary>
        public SplineExporter.Settings ExportSettings
        {
            get
            {
                return new SplineExporter.Settings(Path.GetDirectoryName(txtFile.Text), Path.GetFileName(txtFile.Text),
                    chkCopyTextures.Checked, false, chkRemoveHeightProfs.Checked, chkAsTerrainSpline.Checked, txtAuthor.Text);
            }
        }

        void BtnBrowseClick(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog { Filter = "Spline (*.sli)|*.sli", FileName = txtFile.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dlg.FileName;
                }
            }
        }

        void TxtFileTextChanged(object sender, EventArgs e)
        {
            btnOk.Enabled = txtFile.Text.Length > 0;
        }
    }
}
