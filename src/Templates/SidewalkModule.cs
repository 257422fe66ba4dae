namespace SplineCreator.Templates
{
    /// <summary>
    /// Sidewalk module. Height: 0,1m; Width 3m; Name: Sidewalk
    /// </summary>
    public class SidewalkModule : SplineModule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SidewalkModule"/> class.
        /// </summary>
        public SidewalkModule()
        {
            Name = "Sidewalk";
            Height = 0.1f;
            Width = 3f;
        }
    }
}
