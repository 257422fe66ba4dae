using System;
using System.Text;

namespace SplineCreator
{
    /// <summary>
    /// One driving path of a profile file, written out as a "[path]" block.
    /// </summary>
    public class SliPath : SliStringable, ICloneable
    {
        /// <summary>
        /// Gets or sets the type of the path.
        /// </summary>
        /// <value>
        /// The type of the path.
        /// </value>
        public SliPathType PathType { get; set; }
        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        public SliDirection Direction { get; set; }
        /// <summary>
        /// Gets or sets the point x.
        /// </summary>
        /// <value>
        /// The point x.
        /// </value>
        public float PointX { get; set; }
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        public float PointY { get; set; }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        public float Width { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SliPath"/> class.
        /// </summary>
        public SliPath()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SliPath"/> class.
        /// </summary>
        /// <param name="pathType">Type of the path.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="point">The point x.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public SliPath(SliPathType pathType, SliDirection direction, float point, float width, float height)
        {
            this.PathType = pathType;
            this.Direction = direction;
            this.PointX = point;
            // The argument order is (point, width, height), but PointY takes the height; the
            // importer depends on this order when it reorders the file's fields.
            this.PointY = height;
            this.Width = width;
        }

        /// <summary>
        /// Toes the sli string.
        /// </summary>
        public override string ToSliString()
        {
            StringBuilder sb = new StringBuilder();

            // Field order in the file is type, X, Y, width, direction. SliImporter reads it back
            // by those offsets, so both places must change together.
            sb.AppendLine("[path]");
            sb.AppendLine(((int)PathType).ToString(Program.NumberFormat));
            sb.AppendLine(PointX.ToString(Program.NumberFormat));
            sb.AppendLine(PointY.ToString(Program.NumberFormat));
            sb.AppendLine(Width.ToString(Program.NumberFormat));
            sb.AppendLine(((int)Direction).ToString(Program.NumberFormat));
            return sb.ToString();
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // A shallow copy is enough because every member is a value type or an enum.
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            return ToSliString();
        }
    }
}
