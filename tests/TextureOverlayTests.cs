/*
 * Checks that an overlay action at a point without stored info adds none.
 */
using System.Drawing;
using Xunit;

namespace SplineCreator.Tests
{
    public class TextureOverlayTests
    {
        [Fact]
        public void ActionOnAnUnknownPointDoesNothing()
        {
            var overlay = new TextureOverlay();
            // No point was added first, so (3, 4) is unknown.
            overlay.Action(new Point(3, 4), TextureOverlay.OverlayDirection.Up);
            Assert.Empty(overlay.PointInfos);
        }
    }
}
