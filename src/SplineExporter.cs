/*
 * Writes a SplineProject as a .sli file to the folder and name given by the nested Settings, after
 * applying the settings' author, height-profile and path options to the project. With CopyTextures
 * set, each texture is copied into a texture subfolder of the target directory, together with a
 * generated .surf damage image and a .cfg listing puddles and moisture where the texture asks for
 * them. The .sli text comes from the project's ToSliString.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;

namespace SplineCreator
{
	/// <summary>
	/// Exports a SplineProject to a .SLI file.
	/// </summary>
	public class SplineExporter
	{
	    #region "Members"
		private SplineProject project;
	    private Settings exportSettings;
	    #endregion

        #region "Class Constructor"
		public SplineExporter(SplineProject project, Settings exportSettings)
		{
            this.exportSettings = exportSettings;
			this.project = project;
		}
        #endregion
        /// <summary>
        /// This changes the passed project in place: author, cleared height profiles and cleared
        /// paths all stay changed after the export. The .sli is written even when copying the
        /// textures fails; that failure is then passed on to the caller.
        /// </summary>
        public void Export()
        {
            // A null or empty Author keeps the author the project already has.
            if (!string.IsNullOrEmpty(exportSettings.Author))
            {
                project.Author = exportSettings.Author;
            }
            if (exportSettings.RemoveHeightProfs)
            {
                project.HeightProfiles.Clear();
            }
            // A terrain spline is exported with no paths at all.
            if (exportSettings.AsTerrainSpline)
            {
                project.Pathes.Clear();
            }
            try
            {
                /* >> Copy textures */
                if (exportSettings.CopyTextures)
                {
                    foreach (var texture in project.Textures)
                    {
                        // The target mirrors where SliImporter looks for textures: a texture
                        // folder next to the .sli plus the texture's file name.
                        string newFile = Path.Combine(exportSettings.Directory, "texture", texture.SimpleFilename);
                        if (!Directory.Exists(new FileInfo(newFile).DirectoryName))
                        {
                            Directory.CreateDirectory(new FileInfo(newFile).DirectoryName);
                        }
                        // An existing target is never overwritten and gets no new .surf or .cfg;
                        // the Filename comparison also skips copying a texture onto itself when
                        // exporting into its own folder.
                        if (!File.Exists(newFile) &&
                            texture.Filename != newFile)
                        {
                            File.Copy(texture.Filename, newFile);

                            //Create damage .surf
                            if (texture.HasDamageTexture)
                            {
                                SurfCreator sc = new SurfCreator();
                                // The .surf is made from the freshly copied file, and the using
                                // releases the image and its file lock before the next texture.
                                using (System.Drawing.Image original = System.Drawing.Image.FromFile(newFile))
                                {
                                    sc.SetInputImage(original);
                                    sc.GetSurfImage().Save(newFile + ".surf");
                                }
                            }
                            if (texture.NeedsCfg)
                            {
                                StringBuilder sb = new StringBuilder();
                                // Puddles is written before moisture; if neither flag is set, the
                                // .cfg is written empty.
                                if (texture.Puddles) { sb.AppendLine("[puddles]"); }
                                if (texture.Moisture) { sb.AppendLine("[moisture]"); }
                                File.WriteAllText(newFile + ".cfg", sb.ToString());
                            }
                        }
                    }
                }
                /* << Copy textures */
            }
            finally
            {
                // The serialised text includes the author, cleared profiles and cleared paths set
                // above.
                string contents = project.ToSliString();

                // No extension is added, so Name is used exactly as the output file name.
                string exportFile = Path.Combine(exportSettings.Directory, exportSettings.Name);
                File.WriteAllText(exportFile, contents);
            }
	    }

	    public class Settings
	    {
            public string Directory { get; set; }
	        public string Name { get; set; }
	        public bool CopyTextures { get; set; }
	        public bool SmallSli { get; set; }
	        public bool RemoveHeightProfs { get; set; }
	        public bool AsTerrainSpline { get; set; }
            public string Author { get; set; }
	        public Settings(string directory, string name, bool copyTextures, bool smallSli, bool removeHeightProfs, bool asTerrainSpline, string author)
	        {
	            Directory = directory;
	            Name = name;
	            CopyTextures = copyTextures;
	            SmallSli = smallSli;
                RemoveHeightProfs = removeHeightProfs;
                AsTerrainSpline = asTerrainSpline;
                Author = author;
	        }

	    }
	}
}
