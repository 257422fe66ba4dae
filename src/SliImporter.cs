/*
 * Reads a .sli text file line by line into a SplineProject. Each recognised bracketed tag is
 * followed by its values on the next lines, which are read by offset from the tag (i + 1, i + 2,
 * ...). The loop still steps one line at a time, so value lines fall through unmatched unless they
 * begin with '['. Any exception while handling a line becomes an entry in UnknownLines, and
 * parsing goes on with the next line. Profile points are paired into TextureWraps using the
 * texture chosen by the preceding [profile] tag; afterwards wraps without a texture are removed,
 * the project is indexed and duplicates are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace SplineCreator
{
    public class SliImporter
    {
        private string fileName;
		/// <summary>
		/// Log is only created in the constructor and never cleared, so calling CreateProject twice
		/// appends a second set of entries.
		/// </summary>
		public List<String> Log { get; set; }

        public string FileName
        {
            get
            {
                return fileName;
            }
        }

        public SliImporter(string fileName)
        {
            this.fileName = fileName;
			Log = new List<string>();
        }

        public SplineProject CreateProject()
        {
            // A missing or unreadable file throws here, outside the per-line catch, so the caller
            // receives that exception.
            string[] fileLines = File.ReadAllLines(this.fileName);

            SplineProject project = new SplineProject();
            // Directory is the folder of the .sli; texture file names below are resolved under its
            // texture subfolder.
            project.Directory = new FileInfo(this.fileName).DirectoryName;
            // currentProfile stays -1 until a [profile] tag; a second or later [profilepnt] before
            // that makes Textures[-1] throw, and that line lands in the catch.
            int currentProfile = -1;

            // Counts [profilepnt] tags since the last [profile]: 0 starts a new wrap, 1 completes
            // it, and 2 stays 2 so that every further point adds a wrap chained to the previous
            // one.
            int stepsForLastPoint = 0;

            for (int i = 0; i < fileLines.Length; i++)
            {
                try
                {
                    if (fileLines[i].StartsWith("[length]", StringComparison.Ordinal))
                    {
                        // A value line beyond the end of the file throws IndexOutOfRangeException
                        // and a malformed number throws FormatException; both are recorded by the
                        // catch below.
                        project.DefaultLength = float.Parse(fileLines[i + 1], Program.NumberFormat);
                        continue;
                    }

                    if (fileLines[i].StartsWith("[halfcantwidth]", StringComparison.Ordinal))
                    {
                        project.HalfCantWidth = float.Parse(fileLines[i + 1], Program.NumberFormat);
                        continue;
                    }

                    if (fileLines[i].StartsWith("[heightprofile]", StringComparison.Ordinal))
                    {
                        project.HeightProfiles.Add(new HeightProfile(
                            float.Parse(fileLines[i + 1], Program.NumberFormat), //Startpoint
                            float.Parse(fileLines[i + 2], Program.NumberFormat), //Endpoint
                            float.Parse(fileLines[i + 3], Program.NumberFormat), //Startheight
                            float.Parse(fileLines[i + 4], Program.NumberFormat))); //Endheight
						Log.Add("[Line " + i.ToString() + "] Added heightprofile");
                        continue;
                    }
                    if (fileLines[i].StartsWith("[texture]", StringComparison.Ordinal))
                    {
                        // Textures are added in file order, and that position is the index a later
                        // [profile] value selects through Textures[currentProfile].
                        project.Textures.Add(new Texture(Path.Combine(project.Directory, "texture", fileLines[i + 1])));
						Log.Add("[Line " + i.ToString() + "] Added texture: " + fileLines[i+1]);
                        continue;
                    }
                    if (fileLines[i].StartsWith("[patchwork_chain]", StringComparison.Ordinal))
                    {
                        /* Unused for now */
                        continue;
                    }
                    if (fileLines[i].StartsWith("[matl]", StringComparison.Ordinal))
                    {
                        /* Unused for now */
                        continue;
                    }
                    if (fileLines[i].StartsWith("[matl_alpha]", StringComparison.Ordinal))
                    {
                        // Any value other than the exact text 0 marks the most recent texture as
                        // transparent; with no texture read yet, Last throws and the line goes to
                        // UnknownLines.
                        project.Textures.Last().HasTransparency = (fileLines[i + 1] != "0");
                        continue;
                    }
                    if (fileLines[i].StartsWith("[profile]", StringComparison.Ordinal))
                    {
                        // Unlike the floats this is parsed with the current culture, and it is not
                        // checked against Textures.Count here; a bad index only surfaces when a
                        // later profile point looks up the texture.
                        currentProfile = int.Parse(fileLines[i + 1]);
						Log.Add("[Line " + i.ToString() + "] Current profile: " + currentProfile);
                        // Resetting to 0 makes the next [profilepnt] start a new wrap for this
                        // profile.
                        stepsForLastPoint = 0;
                        continue;
                    }
                    if (fileLines[i].StartsWith("[profilepnt]", StringComparison.Ordinal))
                    {
                        //Create new point
                        if (stepsForLastPoint == 0)
                        {
							Log.Add("[Line " + i.ToString() +"] New profile point");
                            // No texture is attached here; only the next point's WithTexture call
                            // attaches one, and wraps still without a texture are dropped by
                            // RemoveAll after the loop.
                            TextureWrap tw = TextureWrap.From(
                                                        float.Parse(fileLines[i + 1], Program.NumberFormat),
                                                        float.Parse(fileLines[i + 2], Program.NumberFormat),
                                                        float.Parse(fileLines[i + 3], Program.NumberFormat));
                            project.TextureWraps.Add(tw);
                            // The counter only rises after all three values have parsed, so a bad
                            // point leaves it unchanged and the next point takes the same role.
                            stepsForLastPoint++;
                        }
                        else if (stepsForLastPoint == 1)
                        {
                            //Last point for the previous [profile] not set.
                            //Set it to the last profilepnt
                            TextureWrap tw = project.TextureWraps.Last();
                            // The wrap is replaced once the point has parsed, because To returns
                            // a new instance; a bad point leaves the first point's wrap in place.
                            tw = tw.To(
                                        float.Parse(fileLines[i + 1], Program.NumberFormat),
                                        float.Parse(fileLines[i + 2], Program.NumberFormat),
                                        float.Parse(fileLines[i + 3], Program.NumberFormat)).
                                        WithTexture(project.Textures[currentProfile]);
							Log.Add("[Line " + i.ToString() + "] Last profile point appended\n" + tw);
                            // The last entry is overwritten rather than a new one added, so the
                            // first and second point end up as a single wrap.
                            project.TextureWraps[project.TextureWraps.Count - 1] = tw;
                            stepsForLastPoint++;
                        }
                        else
                        {
                            /*
                             *  last profilepnt
                             *  MOD\splines\3-Spurig_Terrassenmitte.sli
                             *  ^ 2nd parent or parent of slice in above profilepnt
                             *  	1,2e
                             *  	40
                             *  	47.475
                             *  
                             *  	47.475
                             *  	49.95
                             *  	50
                             *  	2.5
                             *  	51.95
                             *  	53
                             */
                            TextureWrap parent = project.TextureWraps.Last();
                            // The previous wrap's EndPoint, EndHeight and TextureEndPt are each
                            // passed ahead of one of the three new values, so the new wrap
                            // continues from where the last one ended.
                            TextureWrap temp = new TextureWrap(
                                null,
                                parent.EndPoint,
                                float.Parse(fileLines[i + 1], Program.NumberFormat),
                                parent.EndHeight,
                                float.Parse(fileLines[i + 2], Program.NumberFormat),
                                parent.TextureEndPt,
                                float.Parse(fileLines[i + 3], Program.NumberFormat)).
                                WithTexture(project.Textures[currentProfile]);
                            // stepsForLastPoint is not increased here, so every further point of
                            // this profile chains onto the wrap just added.
                            project.TextureWraps.Add(temp);
							Log.Add("[Line " + i.ToString() + "] Last profile point appended (parental)\n" + temp);
                        }
                        continue;
                    }
                    // Path values appear as type, x, y, width, direction and are reordered for the
                    // constructor; with the example above that gives type 1, PointX 8.5, PointY 0,
                    // Width 5.0, direction 0.
                    if (fileLines[i].StartsWith("[path]", StringComparison.Ordinal))
                    {
                        /*
                         * MOD\splines\Expo.sli
                         * ^ ex.:
                         * 	[path]
                         * 	1
                         * 	8.5
                         * 	0
                         * 	5.0
                         * 	0
                         */
                        SliPath path = new SliPath(
                            (SliPathType)int.Parse(fileLines[i + 1]),
                            (SliDirection)int.Parse(fileLines[i + 5]),
                            float.Parse(fileLines[i + 2], Program.NumberFormat),
                            float.Parse(fileLines[i + 4], Program.NumberFormat),
                            float.Parse(fileLines[i + 3], Program.NumberFormat));
                        project.Pathes.Add(path);
						Log.Add("[Line " + i.ToString() + "] Path added\n" + path);
                        continue;
                    }
                    // Only lines starting with '[' are reported; value lines that no tag consumed
                    // pass without any entry.
                    if (fileLines[i].StartsWith("[", StringComparison.Ordinal))
                    {
						Log.Add("[Line " + i.ToString() + "] Unrecognized/Unknown section found: \n" + fileLines[i]);
                        project.UnknownLines.Add(fileLines[i]);
                    }
                }
                catch (Exception e)
                {
                    project.UnknownLines.Add(string.Format("Error in line {0}: {1}=>{2}",i,fileLines[i], e.Message));
                }
            }
            // Wraps without a texture are removed before Indexifize, so only textured wraps are
            // indexed.
            project.TextureWraps.RemoveAll(a => a.Texture == null);
            project.Indexifize();
            
            // Which wraps count as duplicates depends on TextureWrap's Equals and GetHashCode.
            project.TextureWraps = project.TextureWraps.Distinct().ToList();
            project.FileName = this.FileName;
            return project;
        }
    }
}
