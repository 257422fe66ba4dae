/*
 * Edits one SplineModule in place: the constructor fills the name, width, height and path-count
 * controls from the module, and each control's change handler writes its value straight back to
 * Module. Width and height are parsed with the en-US format; text that fails to parse leaves the
 * module value unchanged and turns the box orange, while parsed text turns it white.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SplineCreator
{
    /// <summary>
    /// Configurator for SplineModules
    /// </summary>
    public partial class ModuleConfigurator : UserControl
    {
        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        public SplineModule Module { get; set; }
		/// <summary>
		/// Initializes a new instance of the <see cref="ModuleConfigurator"/> class.
		/// </summary>
		/// <param name="module">The module.</param>
		/// <param name="index">The index.</param>
        public ModuleConfigurator(SplineModule module, int index)
        {
			InitializeComponent();
			// Module is assigned before the controls are filled, because setting Text and Value
			// below can raise the change handlers, which write to Module.
			Module = module;
			lblModuleIndex.Text = "Index: " + index;
			txtName.Text = module.Name;
			txtHeight.Text = module.Height.ToString(Program.NumberFormat);
			txtWidth.Text = module.Width.ToString(Program.NumberFormat);
			// The NumericUpDown range is 0 to 8, so a module whose Pathes lies outside that range
			// makes this assignment throw.
			numPathes.Value = module.Pathes;
        }
        
        void TxtNameTextChanged(object sender, EventArgs e)
        {
            Module.Name = this.txtName.Text;
        }

        void TxtWidthTextChanged(object sender, EventArgs e)
        {
            try
            {
                Module.Width = float.Parse(txtWidth.Text, Program.NumberFormat);
                (sender as TextBox).BackColor = Color.White;
            }
            catch
            {
                (sender as TextBox).BackColor = Color.Orange;
            }
        }

        void TxtHeightTextChanged(object sender, EventArgs e)
        {
            try
            {
                Module.Height = float.Parse(txtHeight.Text, Program.NumberFormat);
                (sender as TextBox).BackColor = Color.White;
            }
            catch
            {
                (sender as TextBox).BackColor = Color.Orange;
            }
        }
        void NumPathesValueChanged(object sender, EventArgs e)
        {
            Module.Pathes = (int)(sender as NumericUpDown).Value;
        }
    }
}
