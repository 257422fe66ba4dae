using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Linq;

namespace SplineCreator
{
    /// <summary>
    /// Projekt für eine Strecke.
    /// Ein Projekt enthält alle nötigen Informationen für ein Track.
    /// </summary>
    public class SplineProject : SliStringable
    {
        /// <summary>
        /// Pfad zur geöffneten Datei. Falls leer ist das Projekt neu und bedarf speichern.
        /// </summary>
        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set
            {
                fileName = value;
                OnFileNameChanged(EventArgs.Empty);
            }
        }

        public event EventHandler FileNameChanged;

        protected virtual void OnFileNameChanged(EventArgs e)
        {
            if (FileNameChanged != null) { FileNameChanged(this, e); }
        }
        /// <summary>
        /// Ein Liste von nicht folgenden Zeilen
        /// </summary>
        public List<string> UnknownLines
        {
            get;
            set;
        }
        /// <summary>
        /// Der Standardwert für die lenge eines Groundpieceabschnitts/h
        /// </summary>
        public float DefaultLength
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the HalfCantWidth of the Spline.
        /// </summary>
        /// <value>The value.</value>
        public float HalfCantWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the directory.
        /// </summary>
        /// <value>The directory.</value>
        public string Directory
        {
            get;
            set;
        }

        /// <summary>
        /// Zeigt an wie weit dass Projekt gespeichert ist.
        /// </summary>
        /// <value><c>true</c> if [unsaved changes]; otherwise, <c>false</c>.</value>
        public bool UnsavedChanges
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the author.
        /// </summary>
        /// <value>The author.</value>
        public string Author { get; set; }

        #region Lists
        /// <summary>
        /// Höhenprofile
        /// </summary>
        public List<HeightProfile> HeightProfiles = new List<HeightProfile>();
        /// <summary>
        /// Texturen
        /// </summary>
        public List<Texture> Textures = new List<Texture>();
        /// <summary>
        /// Texturen die einen Höhenwinkel haben.
        /// </summary>
        public List<TextureWrap> TextureWraps = new List<TextureWrap>();
        /// <summary>
        /// Strecken
        /// </summary>
        public List<SliPath> Pathes = new List<SliPath>();
        #endregion

        /// <summary>
        /// Gets or sets the history proj.
        /// </summary>
        /// <value>The history.</value>
        public SplineProject History
        {
            get;
            set;
        }


        public SplineProject()
        {
            History = null;
            DefaultLength = 10f;
            HalfCantWidth = 0f;
            UnknownLines = new List<string>();
        }


        public SplineProject(List<HeightProfile> heightProfiles, List<Texture> textures, List<TextureWrap> textureWraps, List<SliPath> pathes, SplineProject history)
            : this()
        {
            HeightProfiles = heightProfiles;
            Textures = textures;
            TextureWraps = textureWraps;
            Pathes = pathes;
            History = history;
            Author = "Unknown";
        }
        /// <summary>
        /// Indexes the elements.
        /// </summary>
        public void Indexifize()
        {
            // Each list is numbered from zero on its own, so a height profile and a texture can
            // share the same IndexId. Textures are written to the export with their IndexId, so
            // call this before exporting.
            int i = 0;
            HeightProfiles.ForEach(txt =>
            {
                txt.IndexId = i++;
            });
            i = 0;
            Textures.ForEach(txt =>
            {
                txt.IndexId = i++;
            });
            i = 0;
            TextureWraps.ForEach(txt =>
            {
                txt.IndexId = i++;
            });
            i = 0;
            Pathes.ForEach(txt =>
            {
                txt.IndexId = i++;
            });
        }

        /// <summary>
        /// Returns the previous state stored in the history of the project.
        /// </summary>
        /// <param name="proj">The project</param>
        /// <returns>The previous project state</returns>
        public static SplineProject ApplyUndo(SplineProject proj)
        {
            // The caller must use the returned value, which is null when there is no history.
            return proj.History;
        }
        /// <summary>
        /// Loads the specified file path.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>SplineProject.</returns>
        public static SplineProject Load(string fileName)
        {
            // The serializer needs the public parameterless constructor and the public fields and
            // properties. Data held in private fields, such as FileName, is not written to the XML
            // and does not come back from it.
            var ser = new XmlSerializer(typeof(SplineProject));
            using (var stream = new FileStream(fileName, FileMode.Open))
            {
                var project = (SplineProject)ser.Deserialize(stream);
                project.LinkWrapTextures();
                return project;
            }
        }
        /// <summary>
        /// Points each wrap that has a texture at the project's own texture with the same file name.
        /// </summary>
        private void LinkWrapTextures()
        {
            TextureWraps.ForEach(w => { if (w.Texture != null) { w.Texture = TextureFromName(w.Texture.Filename) ?? w.Texture; } });
        }
        /// <summary>
        /// Makes a copy of the existing value to the undo variable
        /// </summary>
        public void SaveState(string whatWasDone = "")
        {
            // Each snapshot links to the previous History, so the undo chain grows with every call
            // and is never trimmed. Only the four lists are captured; DefaultLength, HalfCantWidth
            // and Author are not part of an undo step. whatWasDone is not stored.
            History = new SplineProject(
                HeightProfiles.Clone(),
                Textures.Clone(),
                TextureWraps.Clone(),
                Pathes.Clone(),
                History);
            History.LinkWrapTextures();
        }
        /// <summary>
        /// Gets the Texture by name
        /// </summary>
        /// <param name="name">The name of the thing you want to find</param>
        /// <returns>The texture</returns>
        public Texture TextureFromName(string name)
        {
            // An exact match is tried as well as a suffix match, so "grass.dds" finds
            // "C:\tex\grass.dds". The first texture in list order wins, and the result is null
            // when nothing matches.
            return Textures.Find(a => a.Filename == name || a.Filename.EndsWith(name, StringComparison.Ordinal));
        }

        public override string ToSliString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("=== Created with Simple Spline Editor ===");
            sb.AppendLine("=== Author: " + this.Author + " ===");
            // Length 10 is the constructor default and is left out of the export. The tolerance is
            // float.Epsilon, so any difference from exactly 10 is written.
            if (Math.Abs(DefaultLength - 10f) > float.Epsilon)
            {
                sb.AppendLine("[length]");
                // Written in Program.NumberFormat, as SliImporter reads it back.
                sb.AppendLine(DefaultLength.ToString(Program.NumberFormat));
            }
            if (Math.Abs(HalfCantWidth) > float.Epsilon)
            {
                sb.AppendLine("[halfcantwidth]");
                sb.AppendLine(HalfCantWidth.ToString(Program.NumberFormat));
            }
            sb.AppendLine();

            sb.AppendLine("=== Height profiles ===");
            HeightProfiles.ForEach(txt => sb.AppendLine(txt.ToSliString()));
            sb.AppendLine("=== Textures ===");
            Textures.ForEach(txt => sb.AppendLine(txt.ToSliString()));
            sb.AppendLine("=== Textur wrappings ===");

            // A wrap is exported only if its Texture is the same instance that is held in
            // Textures. Load and SaveState point the wraps at the project's own textures.
            TextureWraps.ForEach(txt =>
            {
                if (Textures.Any(a => ReferenceEquals(a, txt.Texture)))
                {
                    sb.AppendLine(txt.ToSliString());
                }
            });
            sb.AppendLine("=== Pathes ===");
            Pathes.ForEach(txt => sb.AppendLine(txt.ToSliString()));

            return sb.ToString();
        }
        /// <summary>
        /// Saves the current data into the XmlFile to the specified <see cref="fileName"/>-
        /// </summary>
        /// <param name="fileName">Path to the file</param>
        public void Save(string fileName)
        {
            // The project is written to a temporary file first; the old file is replaced only
            // once that has succeeded, so a failed save leaves it as it was.
            string temp = fileName + ".tmp";
            var serializer = new XmlSerializer(typeof(SplineProject));
            using (var t = new FileStream(temp, FileMode.Create))
            {
                serializer.Serialize(t, this);
            }
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            File.Move(temp, fileName);
        }
    }
}
