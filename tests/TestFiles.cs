using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms wants one window at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SplineCreator.Tests
{
    /// <summary>
    /// Files and window access shared by the tests.
    /// </summary>
    static class TestFiles
    {
        /// <summary>
        /// A road from -6 to 6 at height 0 between two sidewalks at 0.2, their texture wraps, three
        /// pathes and a section the importer does not know.
        /// </summary>
        public const string Sli = "[length]\n12.5\n" +
            "[heightprofile]\n-6\n6\n0\n0\n[heightprofile]\n-9\n-6\n0.2\n0.2\n[heightprofile]\n6\n9\n0.2\n0.2\n" +
            "[texture]\nroad.bmp\n[texture]\nwalk.bmp\n[matl_alpha]\n0\n" +
            "[profile]\n0\n[profilepnt]\n-6\n0\n0\n0.2\n[profilepnt]\n6\n0\n1\n0.2\n" +
            "[profile]\n1\n[profilepnt]\n-9\n0.2\n0\n0.2\n[profilepnt]\n-6\n0.2\n1\n0.2\n" +
            "[profile]\n1\n[profilepnt]\n6\n0.2\n0\n0.2\n[profilepnt]\n9\n0.2\n1\n0.2\n" +
            "[path]\n0\n-3\n0\n3.5\n0\n[path]\n0\n3\n0\n3.5\n1\n[path]\n1\n7.5\n0.2\n2\n2\n" +
            "[mystery]\n42\n";

        /// <summary>
        /// Makes a new empty folder.
        /// </summary>
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "splinetest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes <see cref="Sli"/> with white textures in its texture folder and returns its path.
        /// </summary>
        public static string WriteSli()
        {
            string dir = NewDir();
            Directory.CreateDirectory(Path.Combine(dir, "texture"));
            foreach (var name in new[] { "road.bmp", "walk.bmp" })
            {
                using (var bmp = new Bitmap(64, 16))
                {
                    using (var g = Graphics.FromImage(bmp)) { g.Clear(Color.White); }
                    bmp.Save(Path.Combine(dir, "texture", name), ImageFormat.Bmp);
                }
            }
            string file = Path.Combine(dir, "demo.sli");
            File.WriteAllText(file, Sli);
            return file;
        }

        /// <summary>
        /// Finds a control of a form by its name.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks an item of a menu of the form's menu bar.
        /// </summary>
        public static void ClickMenu(Form form, string name)
        {
            form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>())
                .First(i => i.Name == name).PerformClick();
        }

        /// <summary>
        /// Raises an event of a control through its protected On-method, as Windows Forms does.
        /// </summary>
        public static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }
    }
}
