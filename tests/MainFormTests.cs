/*
 * Drives the main window the way a user would: each test gets its own MainForm, opens it on the
 * test .sli, then acts through canvas events, menus, the texture list and the property grid, and
 * checks the project, the renderer and the exported files. Start must run first, because the
 * helpers work on the project it loads and At reads hit boxes from the paint that Start triggers.
 * ExportToNewDir moves the process working directory to a new folder for config.ini and always
 * moves it back. xunit calls Dispose after each test, which closes that test's window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SplineCreator.Settings;
using Xunit;

namespace SplineCreator.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new instance of the class for each test, so no test sees another test's
        /// window or project.
        /// </summary>
        private readonly MainForm form = new MainForm();

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Shows the window with the test .sli passed as at the start, and paints the canvas.
        /// </summary>
        private PictureBox Start()
        {
            // The file is handed over before Show, like a start argument; DoEvents then handles
            // the window's queued messages before the canvas is looked up.
            form.SetIncomingFileArg(TestFiles.WriteSli());
            form.Show();
            Application.DoEvents();
            var canvas = TestFiles.Find<PictureBox>(form, "canvas");
            // Refresh paints right away, and the tests read Renderer.Objects only after such a
            // paint.
            canvas.Refresh();
            return canvas;
        }

        /// <summary>
        /// Centre of the hit box of the first drawn object of type T.
        /// </summary>
        private Point At<T>()
        {
            // Item1 is the hit box and Item2 the drawn object; First throws if nothing of type T
            // was drawn, for example when that layer is switched off. A box at X 10, Y 20, 30 wide
            // and 8 high gives the point (25, 24), with fractions cut off by the int cast.
            var box = form.Renderer.Objects.First(o => o.Item2 is T).Item1;
            return new Point((int)(box.X + box.Width / 2), (int)(box.Y + box.Height / 2));
        }

        /// <summary>
        /// Exports through the window into out.sli of a new folder, which is also the working
        /// directory for config.ini, and returns the folder.
        /// </summary>
        private string ExportToNewDir(bool copyTextures, bool removeHeightProfs, bool asTerrainSpline)
        {
            string dir = TestFiles.NewDir();
            string cwd = Environment.CurrentDirectory;
            // config.ini is written and read relative to the working directory, so the directory
            // is switched to the new folder. The finally block restores it even when Export or the
            // assertion throws, which the failing-copy test depends on.
            Environment.CurrentDirectory = dir;
            try
            {
                // The author key starts empty, so the assertion after the export shows that Export
                // stored the author passed in the settings.
                File.WriteAllText("config.ini", "[main]\r\nauthor=\r\n");
                form.Export(new SplineExporter.Settings(dir, "out.sli", copyTextures, false, removeHeightProfs, asTerrainSpline, "Tester"));
                Assert.Equal("Tester", Ini.GetConfig("author"));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            return dir;
        }

        /// <summary>
        /// Asserts that the exported .sli holds the three wraps of the test .sli with their textures' indexes.
        /// </summary>
        private static void AssertAllWrapsExported(string dir)
        {
            // Each [profile] header is followed by the index of its texture, so the expected order
            // is 0 for the road wrap and 1 for both walk wraps.
            var wraps = Regex.Matches(File.ReadAllText(Path.Combine(dir, "out.sli")), @"\[profile\]\s+(\d+)");
            Assert.Equal(new[] { "0", "1", "1" }, wraps.Cast<Match>().Select(m => m.Groups[1].Value));
        }

        /// <summary>
        /// Sets a property of the object in the property grid as the grid does when the user enters a value.
        /// </summary>
        private void EditInGrid(string label, object value)
        {
            var grid = TestFiles.Find<PropertyGrid>(form, "propertyGrid");
            var root = grid.SelectedGridItem;
            // The walk goes from the selected item up to the root, so the search covers every
            // category and finds labels one level below the root, where the grid lists properties
            // under their categories.
            while (root.Parent != null) { root = root.Parent; }
            var item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(g => g.Label == label);
            // The old value is read before the set because PropertyValueChangedEventArgs carries
            // it, and the undo tests depend on it.
            var old = item.PropertyDescriptor.GetValue(grid.SelectedObject);
            item.PropertyDescriptor.SetValue(grid.SelectedObject, value);
            // Setting a value through the descriptor raises no grid event, so
            // OnPropertyValueChanged is called to make the form react as it does to a typed value.
            TestFiles.Raise(grid, "OnPropertyValueChanged", new PropertyValueChangedEventArgs(item, old));
        }

        [Fact]
        public void StartImportsTheFileAndShowsTheLog()
        {
            Start();

            Assert.Equal(3, form.Project.HeightProfiles.Count);
            Assert.Contains("demo.sli", form.Text);
            var log = TestFiles.Find<TextBox>(form, "txtLog").Text;
            Assert.Contains("Added heightprofile", log);
            Assert.Contains("[mystery]", log);
            // The canvas has drawn profiles, wraps and pathes.
            Assert.Equal(3 + 3 + 3, form.Renderer.Objects.Count);
        }

        [Fact]
        public void SavedProjectOpensAgain()
        {
            Start();
            // The project is marked dirty first, so the assertion after the save shows that saving
            // clears the flag.
            form.Project.UnsavedChanges = true;
            string file = Path.Combine(TestFiles.NewDir(), "project.xml");

            form.SaveProject(file);
            Assert.False(form.Project.UnsavedChanges);
            Assert.Contains("project.xml", form.Text);

            form.OpenFile(file);
            Assert.Equal(file, form.Project.FileName);
            Assert.False(form.Project.UnsavedChanges);
            // These are the start points of the three profiles of the test .sli, so reopening the
            // file keeps both the values and their order.
            Assert.Equal(new[] { -6f, -9f, 6f }, form.Project.HeightProfiles.Select(h => h.StartPoint));
        }

        [Fact]
        public void ExportAfterOpeningTheProjectFileWritesEveryWrap()
        {
            Start();
            string file = Path.Combine(TestFiles.NewDir(), "project.xml");
            form.SaveProject(file);
            form.OpenFile(file);

            // Saving and reopening the project file must still leave every wrap linked to its
            // texture when exporting.
            AssertAllWrapsExported(ExportToNewDir(false, false, false));
        }

        [Fact]
        public void ExportWritesTheSliWithTexturesAndKeepsTheAuthor()
        {
            Start();
            var road = form.Project.Textures[0];
            // Only the road texture gets these flags, so walk.bmp is the case that must end up
            // with no .cfg file.
            road.HasDamageTexture = true;
            road.Puddles = true;
            string dir = ExportToNewDir(true, true, true);

            string sli = File.ReadAllText(Path.Combine(dir, "out.sli"));
            Assert.Contains("Author: Tester", sli);
            Assert.Contains("[profile]", sli);
            Assert.DoesNotContain("[heightprofile]", sli);
            Assert.DoesNotContain("[path]", sli);
            Assert.True(File.Exists(Path.Combine(dir, "texture", "walk.bmp")));
            Assert.True(File.Exists(Path.Combine(dir, "texture", "road.bmp.surf")));
            Assert.Equal("[puddles]", File.ReadAllText(Path.Combine(dir, "texture", "road.bmp.cfg")).Trim());
            Assert.False(File.Exists(Path.Combine(dir, "texture", "walk.bmp.cfg")));
        }

        [Fact]
        public void ExportTellsOfATextureThatCouldNotBeCopied()
        {
            Start();
            // Deleting the walk texture's source file makes the texture copy fail; the exception
            // reaches the test through ExportToNewDir, whose finally block still restores the
            // working directory.
            File.Delete(form.Project.Textures[1].Filename);

            Assert.Throws<FileNotFoundException>(() => ExportToNewDir(true, false, false));
        }

        [Fact]
        public void WheelZoomsDragPansHoverShowsTooltipAndLayersSwitch()
        {
            var canvas = Start();
            int zoom = form.Renderer.ZoomFactor;
            // A delta of 120 is one wheel notch, and it must raise ZoomFactor.
            TestFiles.Raise(canvas, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
            Assert.True(form.Renderer.ZoomFactor > zoom);

            TestFiles.Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            TestFiles.Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 10, 0));
            // The drag from x 10 to x 40 is 30 pixels, and it is expected to show up as a Padding
            // of 30.
            Assert.Equal(30, form.Renderer.Padding);

            // The canvas is repainted after the pan, so the hit boxes match the moved drawing
            // before At reads one.
            canvas.Refresh();
            var at = At<HeightProfile>();
            TestFiles.Raise(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0));
            Assert.Equal(at, form.Renderer.TooltipLocation);
            Assert.StartsWith("Name=", form.Renderer.TooltipText);

            // This menu item hides the wrap layer: after the repaint no TextureWrap is drawn,
            // while the profiles still are.
            TestFiles.ClickMenu(form, "mnuTextures");
            canvas.Refresh();
            Assert.DoesNotContain(form.Renderer.Objects, o => o.Item2 is TextureWrap);
            Assert.Contains(form.Renderer.Objects, o => o.Item2 is HeightProfile);
        }

        [Fact]
        public void GridEditOfAClickedObjectCanBeUndone()
        {
            var canvas = Start();
            var at = At<HeightProfile>();
            // A left press on the profile's hit box selects that profile into the property grid.
            TestFiles.Raise(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
            var grid = TestFiles.Find<PropertyGrid>(form, "propertyGrid");
            Assert.Same(form.Project.HeightProfiles[0], grid.SelectedObject);

            EditInGrid("EndHeight", 1.5f);
            Assert.True(form.Project.UnsavedChanges);

            TestFiles.ClickMenu(form, "mnuUndo");
            // Undo restores the edited EndHeight to 0 and leaves other values such as
            // DefaultLength as they were.
            Assert.Equal(0f, form.Project.HeightProfiles[0].EndHeight);
            Assert.Equal(12.5f, form.Project.DefaultLength);
        }

        [Fact]
        public void ExportAfterUndoWritesEveryWrap()
        {
            Start();
            // Selecting the first list entry puts texture 0 into the grid, so EditInGrid changes
            // that texture.
            TestFiles.Find<ListBox>(form, "lstTextures").SelectedIndex = 0;
            EditInGrid("HasDamageTexture", true);
            TestFiles.ClickMenu(form, "mnuUndo");

            // After a texture edit is undone, the export must still write every wrap with its
            // texture index.
            AssertAllWrapsExported(ExportToNewDir(false, false, false));
        }

        [Fact]
        public void TextureListSelectsIntoTheGridAndPreviewShows()
        {
            Start();
            TestFiles.Find<ListBox>(form, "lstTextures").SelectedIndex = 1;

            Assert.Same(form.Project.Textures[1], TestFiles.Find<PropertyGrid>(form, "propertyGrid").SelectedObject);
            // Selecting a texture also loads an image into the preview.
            Assert.NotNull(TestFiles.Find<TextureRenderImage>(form, "texturePreview").Image);
        }
    }
}
