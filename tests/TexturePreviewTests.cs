/*
 * Checks the texture preview built from a renderer: turning on the shadow checkbox darkens the
 * picture at a height step, and a project without wraps yields no image.
 */
using System.Drawing;
using System.Linq;
using Xunit;

namespace SplineCreator.Tests
{
    public class TexturePreviewTests
    {
        /// <summary>
        /// Each call builds its own renderer and preview, so the tests share no state.
        /// </summary>
        private static TextureRenderImage Preview(SplineProject project)
        {
            var renderer = new SplineRenderer();
            renderer.SetProject(project);
            var preview = new TextureRenderImage();
            preview.SetProject(renderer);
            preview.InvalidateImage();
            return preview;
        }

        [Fact]
        public void ShadowCheckboxDrawsAShadowWhereTheWrapsStepUp()
        {
            var preview = Preview(new SliImporter(TestFiles.WriteSli()).CreateProject());
            var plain = (Bitmap)preview.Image;

            preview.DrawShadow.Checked = true;
            var shaded = (Bitmap)preview.Image;

            // White textures; the right sidewalk steps up by 0.2 at x = 6 m, 15 m from the left edge.
            var columns = Enumerable.Range(15 * 20 - 2, 4);
            // At 20 pixels per metre, 15 m is column 300, so columns 298 to 301 at row 100 must
            // darken by more than 50 in red.
            Assert.True(columns.Min(x => shaded.GetPixel(x, 100).R) < columns.Min(x => plain.GetPixel(x, 100).R) - 50);
        }

        [Fact]
        public void ProjectWithoutWrapsHasNoPreview()
        {
            var builder = new SplineBuilder();
            builder.Add(new SplineModule("Straße", 0f, 7f));
            var project = builder.GenerateProject();
            project.Directory = TestFiles.NewDir();

            Assert.Null(Preview(project).Image);
        }
    }
}
