using System.Drawing;

namespace SplineCreator
{
    /// <summary>
    /// Placeholder for the missing direction art: both images are blank bitmaps, drawn by
    /// SplineRenderer above (forward) and below (backward) each path.
    /// </summary>
    internal static class Images
    {
        private static readonly Bitmap forewardImage = new Bitmap(16, 16);
        private static readonly Bitmap backwardImage = new Bitmap(16, 16);

        /// <summary>
        /// Gets the image for a path that can be driven forward.
        /// </summary>
        internal static Bitmap foreward { get { return forewardImage; } }
        /// <summary>
        /// Gets the image for a path that can be driven backward.
        /// </summary>
        internal static Bitmap backward { get { return backwardImage; } }
    }
}
