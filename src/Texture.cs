using System;
using System.IO;
using System.Text;

namespace SplineCreator
{
    /// <summary>
    /// Texture for an Object
    /// </summary>
    public class Texture : SliStringable, ICloneable
    {
        /// <summary>
        /// File name of the texture. It's the full path (absolute path) to the texture file.
        /// </summary>
        public string Filename
        {
            get;
            set;
        }
        /// <summary>
        /// Does this texture have a transparent background?
        /// </summary>
        public bool HasTransparency
        {
            get;
            set;
        }
        /// <summary>
        /// Only the name of the texture file (aka simple file name)
        /// </summary>
        /// <value>The name of the simple file.</value>
        public string SimpleFilename
        {
            get
            {
                // This throws if Filename is invalid. The parameterless constructor leaves
                // Filename null, which gives null here.
                if (Filename == null) { return null; }
                FileInfo fi = new FileInfo(Filename);
                return fi.Name;
            }
        }
        /// <summary>
        /// Does this texture contain a patchwork chain?
        /// </summary>
        /// <value>The patchwork chain.</value>
        public PatchworkChain PatchworkChain
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if the texture has a damage texture.
        /// </summary>
        /// <value><c>true</c> if [has damage texture]; otherwise, <c>false</c>.</value>
        public bool HasDamageTexture
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if the "SPLINE TRACK PUDDLE CONTROL" should be created.
        /// </summary>
        /// <value><c>true</c> if [precipitation puddles]; otherwise, <c>false</c>.</value>
        public bool Puddles
        {
            get;
            set;
        }
        /// <summary>
        /// Determines if the "SPLINE TRACK MOISTURE CONTROL" should be created.
        /// </summary>
        /// <value><c>true</c> if [precipitation moisture]; otherwise, <c>false</c>.</value>
        public bool Moisture
        {
            get;
            set;
        }
        /// <summary>
        /// Gets a value indicating whether [needs CFG].
        /// </summary>
        /// <value><c>true</c> if [needs CFG]; otherwise, <c>false</c>.</value>
        public bool NeedsCfg
        {
            get { return Puddles || Moisture; }

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Texture"/> class.
        /// Sets HasTransparency to True;
        /// </summary>
        public Texture()
        {
            HasTransparency = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Texture"/> class.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <param name="hasTransparency">if set to <c>true</c> [has transparency].</param>
        public Texture(string filename, bool hasTransparency)
        {
            Filename = filename;
            HasTransparency = hasTransparency;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Texture"/> class.
        /// Sets HasTransparency to True;
        /// </summary>
        /// <param name="filename">The filename.</param>
        public Texture(string filename)
        {
            Filename = filename;
            HasTransparency = true;
        }
        /// <summary>
        /// Converts this instance to a .sli string.
        /// </summary>
        /// <returns>System.String.</returns>
        public override string ToSliString()
        {
            // Only the file name is exported. Textures in different folders that share a name
            // export the same way.
            var file = new FileInfo(Filename).Name;
            StringBuilder sb = new StringBuilder();
            // IndexId comes from Indexifize, so call that first or every texture exports as 0.
            sb.AppendLine("== " + this.IndexId + " ==");
            sb.AppendLine("[texture]");
            sb.AppendLine(file);
            if (this.PatchworkChain != null)
            {
                // Append is used rather than AppendLine, because the chain text already ends with
                // a newline.
                sb.Append(this.PatchworkChain.ToSliString());
            }

            if (HasTransparency)
            {
                sb.AppendLine("[matl]");
                sb.AppendLine(file);
                sb.AppendLine("0");
                sb.AppendLine("[matl_alpha]");
                sb.AppendLine("2");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            return string.Format("Filename={0}, HasTransparency={1}, HasDamageTexture={2}", SimpleFilename, HasTransparency, HasDamageTexture);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // This is a shallow copy. The clone shares its PatchworkChain instance with the
            // original.
            return this.MemberwiseClone();
        }
    }
}
