/*
 * Shows a texture preview image rendered from a SplineRenderer, with a checkbox docked below that
 * switches shadow drawing on or off. SetProject must come first, since it creates the
 * TexturePreviewRender that InvalidateImage and the checkbox handler both use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace SplineCreator
{
    public class TextureRenderImage : PictureBox
    {
        private SplineRenderer Renderer { get; set; }

        private TexturePreviewRender previewRender;
        private IContainer components;
        public CheckBox DrawShadow { get; set; }
        public TextureRenderImage()
        {
            this.InitializeComponent();
            DrawShadow = new CheckBox();
            this.DrawShadow.Dock = DockStyle.Bottom;
            this.DrawShadow.Text = "Schatten zeichnen (experimentell)";
            this.Controls.Add(DrawShadow);
            // Each toggle pushes the new state into the preview renderer and re-renders the image
            // at once.
            DrawShadow.CheckedChanged += new EventHandler(HandleCheckedChanged);
        }

        private void HandleCheckedChanged(object sender, EventArgs e) {
            if (previewRender == null) return;
            previewRender.DrawShadow = (sender as CheckBox).Checked;
            this.InvalidateImage();
        }
        public void SetProject(SplineRenderer renderer)
        {
            Renderer = renderer;
            // Setting a project does not change the shown image; it appears after InvalidateImage
            // is called.
            previewRender = new TexturePreviewRender(Renderer);
        }
        public void InvalidateImage()
        {
            // Without a project, the current Image stays as it is.
            if (Renderer != null)
            {
                Image = previewRender.GetRendered();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "TextureRenderImage";
        }
    }
}
