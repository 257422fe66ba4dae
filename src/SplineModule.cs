namespace SplineCreator
{
	/// <summary>
	/// Represents a module of a Spline
	/// </summary>
	public class SplineModule
	{
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name { get; set; }
		/// <summary>
		/// Gets or sets the width.
		/// </summary>
		/// <value>The width.</value>
		public float Width { get; set; }
		/// <summary>
		/// Gets or sets the height.
		/// </summary>
		/// <value>The height.</value>
		public float Height { get; set; }
        /// <summary>
        /// Gets or sets the pathes.
        /// </summary>
        /// <value>The pathes.</value>
        public int Pathes { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="SplineModule"/> class.
		/// </summary>
		public SplineModule()
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="SplineModule"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="height">The height.</param>
		/// <param name="width">The width.</param>
		public SplineModule(string name, float height, float width)
		{
			Name = name;
			Height = height;
			Width = width;
		}
		/// <summary>
		/// Returns given Name
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Format("{0}", Name);
		}
        /// <summary>
        /// Copys this instance.
        /// </summary>
        /// <returns></returns>
        public SplineModule Copy()
        {
            return new SplineModule(Name, Height, Width) { Pathes = Pathes };
        }
	}
}
