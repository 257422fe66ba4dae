using System;
using System.Text;

namespace SplineCreator
{
    /// <summary>
    /// One height profile of a spline, written out as a "[heightprofile]" block.
    /// </summary>
    public class HeightProfile : SliStringable, ICloneable
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the start point on the axis.
        /// </summary>
        /// <value>The start point.</value>
        public float StartPoint { get; set; }
        /// <summary>
        /// Gets or sets the end point on the axis.
        /// </summary>
        /// <value>The end point.</value>
        public float EndPoint { get; set; }
        /// <summary>
        /// Gets or sets the height at the start point.
        /// </summary>
        /// <value>The start height.</value>
        public float StartHeight { get; set; }
        /// <summary>
        /// Gets or sets the height at the end point.
        /// </summary>
        /// <value>The end height.</value>
        public float EndHeight { get; set; }
        /// <summary>
        /// Absolute seitliche Länge
        /// </summary>
        public float Width { get { return Math.Abs(EndPoint - StartPoint); } }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeightProfile"/> class.
        /// </summary>
        public HeightProfile()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeightProfile"/> class.
        /// </summary>
        /// <param name="startPoint">StartX</param>
        /// <param name="endPoint">EndX</param>
        /// <param name="startHeight">StartY</param>
        /// <param name="endHeight">EndY</param>
        public HeightProfile(float startPoint, float endPoint, float startHeight, float endHeight)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            StartHeight = startHeight;
            EndHeight = endHeight;
        }

        /// <summary>
        /// Field order is start, end, start height, end height, as SliImporter reads it back.
        /// </summary>
        public override string ToSliString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("[heightprofile]");
            sb.AppendLine(StartPoint.ToString(Program.NumberFormat));
            sb.AppendLine(EndPoint.ToString(Program.NumberFormat));
            sb.AppendLine(StartHeight.ToString(Program.NumberFormat));
            sb.AppendLine(EndHeight.ToString(Program.NumberFormat));
            return sb.ToString();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            return string.Format("Name={0}, X1={1}, X2={2}, Y1={3}, Y2={4}, Width={5}", Name, StartPoint, EndPoint, StartHeight, EndHeight, Width);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
