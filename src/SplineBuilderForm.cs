using System;
using System.Windows.Forms;
using SplineCreator.Templates;

namespace SplineCreator
{
    /// <summary>
    /// Dialog that builds a new spline profile from modules.
    /// </summary>
    public partial class SplineBuilderForm : Form
    {
        private readonly SplineBuilder builder = new SplineBuilder();

        /// <summary>
        /// Gets the project that was generated when the dialog was confirmed.
        /// </summary>
        public SplineProject Project { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SplineBuilderForm"/> class.
        /// </summary>
        public SplineBuilderForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the module to the builder and shows it in a configurator.
        /// </summary>
        /// <param name="module">The module.</param>
        private void AddModule(SplineModule module)
        {
            builder.Add(module);
            pnlModules.Controls.Add(new ModuleConfigurator(module, builder.Modules.Count - 1));
        }

        void BtnAddModuleClick(object sender, EventArgs e)
        {
            AddModule(new SplineModule("Modul " + (builder.Modules.Count + 1), 0f, 3f));
        }

        void BtnAddSidewalkClick(object sender, EventArgs e)
        {
            AddModule(new SidewalkModule().Copy());
        }

        void ChkFillLecksCheckedChanged(object sender, EventArgs e)
        {
            builder.FillLecks = chkFillLecks.Checked;
        }

        void BtnOkClick(object sender, EventArgs e)
        {
            Project = builder.GenerateProject();
        }
    }
}
