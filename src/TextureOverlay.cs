using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SplineCreator
{
    /// <summary>
    /// Class that describes an overlay for a texture (e.g. a mask for a 3D model that will be created.)
    /// </summary>
    public class TextureOverlay
    {
        /// <summary>
        /// Describes the X,Y within a square is at height value.
        /// </summary>
        public class OverlayPointInfo
        {
            /// <summary>
            /// The maximum value
            /// </summary>
            public const int MaxValue = 255;
            /// <summary>
            /// The minimum value
            /// </summary>
            public const int MinValue = 0;
            /// <summary>
            /// Gets or sets the location.
            /// </summary>
            /// <value>The location.</value>
            public Point Location
            {
                get;
                set;
            }
            /// <summary>
            /// Gets or sets the value.
            /// </summary>
            /// <value>The value.</value>
            public int Value
            {
                get;
                set;
            }
            /// <summary>
            /// Initializes a new instance of the <see cref="OverlayPointInfo"/> class.
            /// </summary>
            /// <param name="location">The location.</param>
            /// <param name="value">The value.</param>
            public OverlayPointInfo(Point location, int value)
            {
                Location = location;
                Value = value;
            }
            public OverlayPointInfo()
            {
            }
        }
        /// <summary>
        /// Up is -1 and Down is +1, which can be used as a sign for value changes.
        /// </summary>
        public enum OverlayDirection
        {
            Up = -1,
            Down = +1,
        }
        public List<OverlayPointInfo> PointInfos { get; set; }
        /// <summary>
        /// Gets or sets the radius.
        /// </summary>
        /// <value>The radius.</value>
        public int Radius { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TextureOverlay"/> class.
        /// </summary>
        public TextureOverlay()
        {
            this.PointInfos = new List<OverlayPointInfo>();
            Radius = 50;
        }
        /// <summary>
        /// Gets the specified point's value.
        /// </summary>
        /// <param name="pt">The point</param>
        /// <returns>The corresponding value</returns>
        private OverlayPointInfo AtPoint(Point pt)
        {
            // Only points that were added before through SetAt can be looked up; an unknown
            // point gives null.
            return PointInfos.Find(a => a.Location == pt);
        }
        /// <summary>
        /// Adds/sets the specified point to the PointInfos list.
        /// </summary>
        /// <param name="x">The x position</param>
        /// <param name="y">The y position</param>
        /// <param name="value">The value</param>
        private void SetAt(int x, int y, int value)
        {
            SetAt(new Point(x, y), value);
        }
        /// <summary>
        /// Adds/sets the specified point to the PointInfos list
        /// </summary>
        /// <param name="pt">The point</param>
        /// <param name="value">The value</param>
        private void SetAt(Point pt, int value)
        {
            // Each point is kept at most once. Setting a point again overwrites its value instead
            // of adding a duplicate. Values are not clamped to MinValue and MaxValue here.
            if (PointInfos.Any(a => a.Location == pt))
            {
                PointInfos.Find(a => a.Location == pt).Value = value;
            }
            else
            {
                PointInfos.Add(new OverlayPointInfo(pt, value));
            }
        }
        /// <summary>
        /// Acts the specified pt.
        /// </summary>
        /// <param name="pt">The pt.</param>
        /// <param name="direction">The direction.</param>
        public void Action(Point pt, OverlayDirection direction)
        {
            // The direction is not used, and an unknown point is left alone.
            AtPoint(pt);
        }


    }
}
