using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;

namespace SplineCreator
{
    /// <summary>
    /// Class.
    /// Defines a texture preview for a project
    /// </summary>
    public class TexturePreviewRender
    {
        /// <summary>
        /// Gets the Shadows that are to be drawn after the others.
        /// </summary>
        List<Tuple<Pen, PointF, PointF>> Shadows = new List<Tuple<Pen, PointF, PointF>>();
        /// <summary>
        /// The renderer holding the project
        /// </summary>
        SplineRenderer renderer;
        /// <summary>
        /// Gets or sets a value indicating whether [draw shadow].
        /// </summary>
        /// <value><c>true</c> if [draw shadow]; otherwise, <c>false</c>.</value>
        public bool DrawShadow { get; set; }
        /// <summary>
        /// Gets or sets the delta x max value.
        /// </summary>
        /// <value>The delta x.</value>
        public int DeltaX { private get; set; }
        /// <summary>
        /// Gets or sets the factor.
        /// </summary>
        /// <value>The factor.</value>
        public int Factor { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TexturePreviewRender"/> class.
        /// </summary>
        /// <param name="renderer">The renderer holding the project.</param>
        public TexturePreviewRender(SplineRenderer renderer)
        {
            this.renderer = renderer;
            Factor = 20;
        }

        /// <summary>
        /// Calculates the distance to the left from 0.
        /// </summary>
        private void CalcDx()
        {
            // Min throws InvalidOperationException when there are no wraps; GetRendered turns that
            // into no preview. When the leftmost start is positive, the preview is not shifted.
            var leftmost = renderer.Project.TextureWraps.Min(a => a.StartPoint);
            leftmost = Math.Max(0, -leftmost);
            // The offset is in preview pixels at Factor per unit. For example, a start of -2.5
            // with Factor 20 gives DeltaX = 50.
            leftmost *= Factor;
            DeltaX = (int)leftmost;
        }

        /// <summary>
        /// Creates a preview for a project and returns it.
        /// 
        /// </summary>
        /// <returns>Preview</returns>
        public Bitmap GetRendered()
        {
            Shadows.Clear();
            renderer.Project.Indexifize();
            // A project that was never saved has no Directory, so relative texture paths cannot be
            // resolved and there is no preview.
            if (renderer.Project.Directory == null) { return null; }
            try
            {
                CalcDx();
                float lastHeight = float.MinValue;
                // The scale is Factor px per unit. A profile width of 0 makes the Bitmap
                // constructor throw, and that is caught here as null.
                var bmp = new Bitmap((int)(renderer.SplineProfileWidth * Factor), 200);
                using (var graph = Graphics.FromImage(bmp))
                {
                    graph.Clear(Color.LightGray);
                    // Wraps are drawn sorted by start, so lastHeight is the end height of the wrap
                    // to the left.
                    foreach (var item in renderer.Project.TextureWraps.OrderBy(a => a.StartPoint))
                    {
                        DrawWrap(graph, item, lastHeight);
                        lastHeight = item.EndHeight;
                    }
                    Shadows.ForEach(s => graph.DrawLine(s.Item1, s.Item2, s.Item3));
                }
                return bmp;
            }
            catch (Exception)
            {
            }
            return null;
        }
        /// <summary>
        /// Draws the specified TextureWrap() to the graphics board.
        /// </summary>
        /// <param name="g">The graphics obejct.</param>
        /// <param name="wrap">The wrap.</param>
        /// <param name="lastHeight">The last height.</param>
        private void DrawWrap(Graphics g, TextureWrap wrap, float lastHeight = float.MinValue)
        {
            try
            {
                var shadow = new Pen(Color.FromArgb(125, 0, 0, 0));
                shadow.Width = 2;
                string path = wrap.Texture.Filename;
                // A path without a drive colon counts as relative to the project's "texture"
                // folder.
                if (!path.Contains(":"))
                {
                    path = Path.Combine(renderer.Project.Directory, "texture", wrap.Texture.Filename);
                }
                // Both images are disposed after drawing, so the file isn't kept locked.
                using (var img = Image.FromFile(path))
                using (var newImg = CropImagePercentage(wrap.TextureStartPt, wrap.TextureEndPt, (Bitmap)img))
                {
                    // If the texture start is greater than its end, the wrap is mirrored
                    // horizontally.
                    if (wrap.TextureStartPt > wrap.TextureEndPt)
                    {
                        newImg.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    }

                    g.DrawImage(newImg, wrap.StartPoint * Factor + DeltaX, 0, Math.Max(wrap.EndPoint, wrap.StartPoint) * Factor - Math.Min(wrap.StartPoint, wrap.EndPoint) * Factor, 200);
                }
                if (DrawShadow)
                {
                    var heightDif = Math.Abs(Math.Max(lastHeight, wrap.StartHeight) - Math.Min(wrap.StartHeight, lastHeight));
                    // A shadow is drawn only when the wrap steps up from its left neighbour by
                    // more than 0.001; the first wrap (lastHeight float.MinValue) has none. The
                    // width is twice the step, for example a 0.5 step gives 1 px. Shadows are only
                    // collected here and drawn after all wraps in GetRendered.
                    if (lastHeight != float.MinValue && lastHeight < wrap.StartHeight && heightDif > 0.001)
                    {
                        shadow.Width = heightDif * 2;
                        Shadows.Add(new Tuple<Pen, PointF, PointF>(shadow,
                            new PointF(wrap.StartPoint * Factor + DeltaX - shadow.Width, 0),
                            new PointF(wrap.StartPoint * Factor + DeltaX - shadow.Width, 200)));
                    }
                }
            }
            catch { }
        }

        private static Bitmap CropImagePercentage(float cropFrom, float cropTo, Bitmap bmp)
        {
            // cropFrom and cropTo are fractions of the width from 0 to 1. For example, 0.25 and
            // 0.75 on 400 px crop x = 100 to 300. A zero-width crop makes Clone throw.
            var a = bmp.Width * cropFrom;
            var b = bmp.Width * cropTo;
            return bmp.Clone(new RectangleF(Math.Min(a, b), 0, Math.Max(b - a, a - b), bmp.Height), bmp.PixelFormat);
        }
    }
}
