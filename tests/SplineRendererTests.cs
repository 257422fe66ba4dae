/*
 * Checks that the renderer recomputes its axes after a resize rather than keeping the layout of
 * its first size.
 */
using System.Drawing;
using Xunit;

namespace SplineCreator.Tests
{
    public class SplineRendererTests
    {
        [Fact]
        public void AxesFollowANewSize()
        {
            var renderer = new SplineRenderer();
            renderer.SetProject(new SplineProject());
            renderer.SetSize(new Size(100, 100));
            using (var small = new Bitmap(100, 100))
            using (var g = Graphics.FromImage(small)) { renderer.Draw(g); }

            // At 200 pixels, three quarters down is row 150, which lies outside the earlier
            // 100-pixel bitmap, whose axis sat at row 75.
            renderer.SetSize(new Size(200, 200));
            using (var big = new Bitmap(200, 200))
            {
                using (var g = Graphics.FromImage(big)) { renderer.Draw(g); }
                // The horizontal axis sits three quarters down.
                Assert.Equal(Color.Red.ToArgb(), big.GetPixel(10, 150).ToArgb());
            }
        }
    }
}
