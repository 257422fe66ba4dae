using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SplineCreator
{
    /// <summary>
    /// SplineRenderer Class. This class renders a splineproject.
    /// </summary>
    public class SplineRenderer
    {
        /// <summary>
        /// The width of the drawn device. By change, this will recalculate the view window.
        /// </summary>
        /// <value>The width of the device.</value>
        public int DeviceWidth
        {
            get;
            set;
        }
        /// <summary>
        /// The height of the drawn device. By change, this will recalculate the view window.
        /// </summary>
        /// <value>The height of the device.</value>
        public int DeviceHeight
        {
            get;
            set;
        }
        /// <summary>
        /// Size of the Spline gutter.
        /// </summary>
        /// <value>The height of the gutter.</value>
        public float SplineGutterSize
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if the gutter is invalidated and has to be rendered.
        /// </summary>
        /// <value><c>true</c> if invalidate gutter; otherwise, <c>false</c>.</value>
        private bool InvalidatedGutter
        {
            get;
            set;
        }

        private SplineProject project;
        /// <summary>
        /// The current project that is rendered();
        /// </summary>
        /// <value>The proj.</value>
        public SplineProject Project
        {
            get { return project; }
            private set
            {
                project = value;
                OnProjectChanged(EventArgs.Empty);
            }
        }
        
        public event EventHandler ProjectChanged;

        protected virtual void OnProjectChanged(EventArgs e)
        {
            if (ProjectChanged != null) { ProjectChanged(this, e); }
        }
        /// <summary>
        /// The Tooltip text appearing when rendering a path or profile.
        /// </summary>
        /// <value>The tooltip.</value>
        public string TooltipText
        {
            get;
            set;
        }
        /// <summary>
        /// The location of the tooltip text is being placed/rendered;
        /// </summary>
        /// <value>The tooltip location.</value>
        public System.Drawing.Point TooltipLocation
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if the profiles should be rendered.
        /// </summary>
        /// <value><c>true</c> if [show profiles]; otherwise, <c>false</c>.</value>
        public bool ShowProfiles
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if texture wraps should be rendered
        /// </summary>
        /// <value><c>true</c> if [show texture wraps]; otherwise, <c>false</c>.</value>
        public bool ShowTextureWraps
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if the pathes should be rendered.
        /// </summary>
        /// <value><c>true</c> if [show pathes]; otherwise, <c>false</c>.</value>
        public bool ShowPathes
        {
            get;
            set;
        }
        private int factor;
        public int ZoomFactor
        {
            get { return factor; }
            set
            {
                factor = value;
            }

        }

        private int padLeft;
        public int Padding
        {
            get { return padLeft; }
            set
            {
                padLeft = value;
                InvalidatedGutter = true;
            }
        }
        /// <summary>
        /// Calculates the length of the whole projected, by summing up the widths of the profiles.
        /// </summary>
        /// <value>The width of the spline profile.</value>
        public float SplineProfileWidth
        {
            get
            {
                // When there is no project or there are no profiles, the width is 0, which is the
                // width TexturePreviewRender gives to its bitmap.
                if (Project == null || Project.HeightProfiles.Count == 0) { return 0; }
                return Project.HeightProfiles.Sum(a => a.Width);
            }
        }
        /// <summary>
        /// Sets the project.
        /// </summary>
        /// <param name="proj">The project that will be displayed.</param>
        public void SetProject(SplineProject proj)
        {
            Project = proj;
        }
        private Point mousePos;
        /// <summary>
        /// Gets or sets the mouse position. Please use point in Device space (Window space).
        /// </summary>
        /// <value>The mouse pos.</value>
        public Point MousePos
        {
            get { return mousePos; }
            set { mousePos = value; }
        }
        /// <summary>
        /// Gets the middle point of the screen.
        /// </summary>
        /// <value>The middle point.</value>
        private Point MiddlePoint
        {
            get
            {
                // The origin sits at the horizontal centre shifted by Padding, and three quarters
                // of the way down. For example, a size of 800x400 with Padding 0 gives (400, 300).
                return new Point(Size.Width / 2 + Padding, Size.Height - Size.Height / 4);
            }
        }
        /// <summary>
        /// Gets or sets the BMP gutter.
        /// </summary>
        /// <value>The BMP gutter.</value>
        private Bitmap bmpGutter
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        private Size Size
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets all objects that are rendered.
        /// </summary>
        /// <value>The objects.</value>
        public List<Tuple<RectangleF, SliStringable>> Objects
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets a value indicating whether [draw pathes].
        /// </summary>
        /// <value><c>true</c> if [draw pathes]; otherwise, <c>false</c>.</value>
        public bool DrawPathes { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [draw path directions].
        /// </summary>
        /// <value><c>true</c> if [draw path directions]; otherwise, <c>false</c>.</value>
        public bool DrawPathDirections { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether to [draw textures].
        /// </summary>
        /// <value><c>true</c> if [draw textures]; otherwise, <c>false</c>.</value>
        public bool DrawTextures { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [draw height profiles].
        /// </summary>
        /// <value><c>true</c> if [draw height profiles]; otherwise, <c>false</c>.</value>
        public bool DrawHeightProfiles { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [draw do gutter].
        /// </summary>
        /// <value><c>true</c> if [draw do gutter]; otherwise, <c>false</c>.</value>
        public bool DrawDoGutter { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SplineRenderer"/> class.
        /// </summary>
        public SplineRenderer()
        {
            // DeviceWidth and DeviceHeight are used only by PointToProfile. Drawing itself goes by
            // Size.
            DeviceWidth = DeviceHeight = 50;
            InvalidatedGutter = true;
            SplineGutterSize = 25 / 100f;
            Objects = new List<Tuple<RectangleF, SliStringable>>();
            DrawPathes = DrawHeightProfiles = DrawPathDirections = DrawTextures = DrawDoGutter = true;
            ftConsolas = new System.Drawing.Font("Consolas", 11);
        }

        /// <summary>
        /// Draws the gutter.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        private void DrawGutter(Graphics g)
        {
            g.DrawLine(Pens.Red, 0, MiddlePoint.Y, Size.Width, MiddlePoint.Y);
            g.DrawLine(Pens.Green, MiddlePoint.X, 0, MiddlePoint.X, Size.Height);


        }

        /// <summary>
        /// Changes the size of the graphics object.
        /// </summary>
        /// <param name="sz">The size.</param>
        public void SetSize(Size sz)
        {
            Size = sz;
            InvalidatedGutter = true;
        }

        public PointF PointToProfile(PointF pt)
        {
            // X values of 0 or less are clamped to 1 before scaling.
            if (pt.X <= 0)
            {
                pt = new PointF(1, pt.Y);
            }
            // With the default values this gives 50 * 0.25 = 12.5, so x = 100 maps to 12.5.
            var greatestLen = DeviceWidth * SplineGutterSize;
            float x = pt.X / 100f * greatestLen;
            float y = (pt.Y / DeviceHeight) * SplineGutterSize;
            return new PointF(x, y);
        }

        private Font ftConsolas;
        /// <summary>
        /// Renders a project on screen.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        public void Draw(Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (Project == null)
            {
                var rect = new Rectangle(0, 0, Size.Width, Size.Height);

                using (var format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (var family = new FontFamily("Segoe UI"))
                using (var font = new Font(family, 24))
                {
                    g.DrawString("Es ist kein Projekt geladen.\nErstelle oder importiere eine Spline.", font, Brushes.Black, rect, format);
                }
            }
            else
            {
                if (InvalidatedGutter)
                {
                    // The gutter bitmap is rebuilt only when Padding or the size changes, or on the
                    // first draw. The old bitmap is disposed.
                    if (bmpGutter != null) { bmpGutter.Dispose(); }
                    bmpGutter = new Bitmap(Size.Width, Size.Height);
                    using (var graph = Graphics.FromImage(bmpGutter))
                    {
                        DrawGutter(graph);
                        InvalidatedGutter = false;
                    }
                }

                g.Clear(Color.White);
                g.DrawImage(bmpGutter, 0, 0);

                // This uses integer division, so a ZoomFactor below 25 gives a marker size of 0.
                // For example, ZoomFactor 100 gives a 4-pixel square.
                var markerSize = ZoomFactor * 2 / 50;
                var middPt = MiddlePoint;
                middPt.Offset(-markerSize / 2, -markerSize / 2);
                g.DrawRectangle(Pens.Blue, new Rectangle(middPt, new Size(markerSize, markerSize)));

                // The integer division yields 0 below zoom 50. The next line raises the pen width
                // to at least 1.
                Pen penLine = new Pen(Color.Black, ZoomFactor * 2 / 100);
                Pen penTexture = new Pen(Color.DeepSkyBlue, ZoomFactor * 2 / 100);
                penLine.Width = penLine.Width >= 1 ? penLine.Width : 1;
                penTexture.Width = penLine.Width;
                // Hit boxes are rebuilt on every draw. The lookups in GetObjectAtPos and
                // IsObjectAtPos therefore reflect the last Draw, and earlier entries take
                // precedence.
                Objects.Clear();
                if (DrawHeightProfiles)
                {
                    foreach (var item in Project.HeightProfiles)
                    {
                        var startPoint = ToScreenPoint(item.StartPoint, item.StartHeight);
                        var endPoint = ToScreenPoint(item.EndPoint, item.EndHeight);
                        g.DrawLine(penLine, startPoint, endPoint);
                        g.DrawLine(Pens.Silver, startPoint.X, startPoint.Y - 3, startPoint.X, startPoint.Y + 3);
                        g.DrawLine(Pens.Silver, endPoint.X, endPoint.Y - 3, endPoint.X, endPoint.Y + 3);
                        // The box is padded by 4 px on each side and then moved 3 px up and to the
                        // left, so it is offset from the drawn line.
                        var rect = new RectangleF(Math.Min(startPoint.X, endPoint.X) - 4, Math.Min(startPoint.Y, endPoint.Y) - 4,
                            Math.Abs(startPoint.X - endPoint.X) + 8, Math.Abs(startPoint.Y - endPoint.Y) + 8);
                        rect.Offset(new PointF(-3, -3));
                        Objects.Add(new Tuple<RectangleF, SliStringable>(rect, item));
                    }
                }
                if (DrawTextures)
                {
                    foreach (var item in Project.TextureWraps)
                    {
                        try
                        {
                            // Any exception from a wrap, such as a missing texture, skips only
                            // that wrap.
                            DrawTextureProfile(item, g, penTexture);
                        }
                        catch { }
                    }
                }
                if (DrawPathes)
                {
                    foreach (var item in Project.Pathes)
                    {
                        try
                        {
                            var start = ToScreenPoint(item.PointX, item.PointY);
                            var leftPt = ToScreenPoint(item.PointX - item.Width / 2, item.PointY);
                            var rightPt = ToScreenPoint(item.PointX + item.Width / 2, item.PointY);
                            // The rectangle spans from leftPt to rightPt, as the line does.
                            g.FillRectangle(Brushes.ForestGreen, leftPt.X, start.Y - 10, rightPt.X - leftPt.X, 20);
                            using (var penPath = new Pen(Color.DarkGreen) { Width = 1.7f })
                            {
                                g.DrawLine(penPath, leftPt, rightPt);
                            }
                            if (item.Direction == SliDirection.ForewardOnly || item.Direction == SliDirection.Both)
                            {
                                g.DrawImage(Images.foreward, start.X - Images.foreward.Width / 2, start.Y - Images.foreward.Height);
                            }
                            if (item.Direction == SliDirection.BackwardOnly || item.Direction == SliDirection.Both)
                            {
                                g.DrawImage(Images.backward, start.X - Images.backward.Width / 2, start.Y);
                            }

                            // This is a fixed 40x50 box around the path point, moved by -23 on
                            // both axes, whatever the zoom.
                            RectangleF rect = new RectangleF(start.X - 20, start.Y - 20,
                                40, 50);
                            rect.Offset(new PointF(-3, -3));
                            Objects.Add(new Tuple<RectangleF, SliStringable>(rect, item));
                        }
                        catch { }
                    }
                }
                // Tooltip rendering
                if (!TooltipLocation.IsEmpty)
                {
                    var sizef = g.MeasureString(TooltipText, ftConsolas);
                    var size = new Rectangle(TooltipLocation.X, TooltipLocation.Y - (int)sizef.Height,
                        (int)sizef.Width + 10, (int)sizef.Height + 10);
                    g.FillRectangle(Brushes.White, size);
                    g.DrawRectangle(Pens.Black, size);
                    g.DrawString(TooltipText, ftConsolas, Brushes.Black, size.X + 5, size.Y + 5);
                }
                penLine.Dispose();
                penTexture.Dispose();
            }
        }
        /// <summary>
        /// Draws the texture profile.
        /// </summary>
        /// <param name="wrap">The texture wrap.</param>
        /// <param name="g">The graphics.</param>
        /// <param name="penTexture">The pen texture.</param>
        private void DrawTextureProfile(TextureWrap wrap, Graphics g, Pen penTexture)
        {

            // The 0.01 lift draws the texture line just above a height profile that has the same
            // coordinates.
            var startPoint = ToScreenPoint(wrap.StartPoint, wrap.StartHeight + 0.01f);
            var endPoint = ToScreenPoint(wrap.EndPoint, wrap.EndHeight + 0.01f);
            g.DrawLine(penTexture, startPoint, endPoint);
            var rect = new RectangleF(Math.Min(startPoint.X, endPoint.X) - 4, Math.Min(startPoint.Y, endPoint.Y) - 4,
                           Math.Abs(startPoint.X - endPoint.X) + 8, Math.Abs(startPoint.Y - endPoint.Y) + 8);
            rect.Offset(new PointF(-3, -3));
            Objects.Add(new Tuple<RectangleF, SliStringable>(rect, wrap));


            g.DrawLine(Pens.SteelBlue, startPoint.X, startPoint.Y - 3, startPoint.X, startPoint.Y + 3);

            g.DrawLine(Pens.SteelBlue, endPoint.X, endPoint.Y - 3, endPoint.X, endPoint.Y + 3);
            if (wrap.HasParent)
            {
                // The recursion follows Parent links with no depth guard. A cycle in the parents
                // would overflow the stack.
                DrawTextureProfile(wrap.Parent, g, penTexture);
            }

        }
        /// <summary>
        /// Determins if given coordinates <b>(drawing space, not device space)</b> is at a object.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns>True if object is found, false if coordinates does not refer to a object in the graphics board.</returns>
        public bool IsObjectAtPos(int x, int y)
        {
            return Objects.Any(a => a.Item1.Contains(x, y));
        }
        /// <summary>
        /// Gets the object at the specified <b>drawing space, not device space</b>.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        /// <returns>The object..</returns>
        public SliStringable GetObjectAtPos(int x, int y)
        {
            // Find returns null when nothing is hit, and reading .Item2 then throws. Call
            // IsObjectAtPos first.
            return Objects.Find(a => a.Item1.Contains(x, y)).Item2;
        }
        /// <summary>
        /// Transforms a point from profile/drawing space to device space.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate</param>
        /// <returns>TranslatedPoint</returns>
        private PointF ToScreenPoint(float x, float y)
        {
            var pt = MiddlePoint;
            // The Y axis is flipped, so greater heights appear higher on screen. For example, with
            // zoom 100 and the middle at (400,300), the point (1, 0.5) maps to (500, 250).
            return new PointF(x * ZoomFactor + pt.X,
                pt.Y - y * ZoomFactor);
        }
    }
}
