/*
 * Starts the application in one of two modes. With the single argument -surf it asks for a folder
 * and writes a .surf bitmap made by SurfCreator plus a .cfg next to each image file in it.
 * Otherwise it opens MainForm, handing it the joined arguments as a file path when such a file
 * exists. NumberFormat gives the en-US format the other files use for parsing and writing numbers,
 * so '.' is the decimal separator whatever the user's locale.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using SplineCreator.Settings;
using System.IO;

namespace SplineCreator
{
    /// <summary>
    /// Class with program execution point.
    /// </summary>
	sealed class Program
	{
		public static NumberFormatInfo NumberFormat
		{
			get
			{
				return new CultureInfo("en-US").NumberFormat;
			}
		}
		/// <summary>
		/// Program execution start-point
		/// </summary>
        [STAThread]
		static void Main(string[] args)
		{
            // The UI culture comes from the locale key of config.ini's main section, read through
            // Ini.GetConfig.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Ini.GetConfig("locale"),true);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(true);

            if (args.Length == 1 && args[0] == "-surf")
            {
                /* Simple surf conversion mode for textures */
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "Wähle einen Ordner aus, in welchem die .SURF- und .cfg-Datei erstellt werden sollen.\nEs werden .bmp, .jpg, .png und .dds-Dateien unterstützt.";
                string cfgContents = "[moisture]\r\n[puddles]\r\n";
                fbd.SelectedPath = @"C:\Program Files (x86)\Steam\SteamApps\common\OMSI 2\Splines";
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("Das dauert nun ein wenig. Durchschnittlich dauert das Erstellen etwa 1 Sek/pro Datei.\nDas Programm ist fertig, wenn es anzeigt: X Surf-Dateien erstellt.");

                    int counter = 0;
                    string[] imgSupported = new []{"dds","jpg","bmp","png"};
                    foreach (var file in Directory.GetFiles(fbd.SelectedPath))
                    {
                        // The match is a plain suffix test on the lowercased path, without the
                        // dot, so e.g. ROAD.PNG qualifies as well.
                        if (imgSupported.Any(file.ToLower().EndsWith))
                        {
                            System.Drawing.Image originalTexture = null;
                            if (file.ToLower().EndsWith("dds",StringComparison.Ordinal))
                            {
                                originalTexture = DevIL.DevIL.LoadBitmap(file);
                            }
                            else
                            {
                                // Image.FromFile keeps the file locked until the using below
                                // disposes it, also when the surf or cfg can't be written.
                                originalTexture = System.Drawing.Image.FromFile(file);    
                            }

                            using (originalTexture)
                            {
                                SurfCreator sc = new SurfCreator();
                                sc.SetInputImage(originalTexture);
                                // Output names are appended to the full image name, e.g. road.png
                                // yields road.png.surf and road.png.cfg.
                                sc.GetSurfImage().Save(file + ".surf", System.Drawing.Imaging.ImageFormat.Bmp);

                                // Every .cfg gets the same fixed contents with a moisture and a
                                // puddles section.
                                File.WriteAllText(file + ".cfg", cfgContents);
                            }
                            // counter rises only after both files are written; an exception while
                            // loading or saving is not caught here and ends the whole run.
                            counter++;
                        }
                    }

                    MessageBox.Show(counter + " SURF und .cfg-Dateien erstellt.");
                }
            }
            else
            {
                /* "Normal" execution here */
                var mf = new MainForm();
                // Joining with spaces turns, e.g., the two arguments C:\My and file.sli back into
                // the single path C:\My file.sli.
                string incomingArg = string.Join(" ", args);
                // The path is passed on only when the file exists; otherwise MainForm starts with
                // no file.
                if (!string.IsNullOrEmpty(incomingArg) && File.Exists(incomingArg))
                {
                    mf.SetIncomingFileArg(incomingArg);
                }
                Application.Run(mf);
            }
		}
		
	}
}
