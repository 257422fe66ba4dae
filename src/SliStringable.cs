namespace SplineCreator
{
    /// <summary>
    /// Base class of every element that can be written into a .sli file.
    /// </summary>
    public abstract class SliStringable
    {
        /// <summary>
        /// Gets or sets the position of the element in its project list, set by
        /// <see cref="SplineProject.Indexifize"/>.
        /// </summary>
        /// <value>The index.</value>
        public int IndexId { get; set; }

        /// <summary>
        /// Converts this instance to its .sli text.
        /// </summary>
        /// <returns>The .sli block.</returns>
        public abstract string ToSliString();
    }
}
