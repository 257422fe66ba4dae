/*
 * Checks that module settings reach the generated project: a copied module keeps its path count,
 * and choices in the builder dialog yield the expected height profiles, which the main window
 * exports as .sli sections.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace SplineCreator.Tests
{
    public class SplineBuilderFormTests
    {
        [Fact]
        public void CopiedModuleKeepsItsPathes()
        {
            var builder = new SplineBuilder();
            // Copy is called on the configured module, so a count of 2 in the result shows that
            // Copy carries Pathes over.
            builder.Add(new SplineModule("Straße", 0f, 7f) { Pathes = 2 }.Copy());
            Assert.Equal(2, builder.GenerateProject().Pathes.Count);
        }

        [Fact]
        public void ModulesBuildACentredProfileThatTheMainWindowExports()
        {
            SplineProject project;
            using (var dlg = new SplineBuilderForm())
            {
                // The dialog is shown so that PerformClick, which skips buttons that cannot be
                // selected, takes effect.
                dlg.Show();
                TestFiles.Find<Button>(dlg, "btnAddModule").PerformClick();
                TestFiles.Find<Button>(dlg, "btnAddSidewalk").PerformClick();
                // The road was added first, so it is the first configurator in the panel.
                var road = (ModuleConfigurator)TestFiles.Find<FlowLayoutPanel>(dlg, "pnlModules").Controls[0];
                TestFiles.Find<TextBox>(road, "txtWidth").Text = "7";
                TestFiles.Find<NumericUpDown>(road, "numPathes").Value = 2;
                TestFiles.Find<CheckBox>(dlg, "chkFillLecks").Checked = true;
                TestFiles.Find<Button>(dlg, "btnOk").PerformClick();
                // The project is read here, before the using block disposes the dialog.
                project = dlg.Project;
            }

            // Road -5..2, the step at 2 from 0 to the sidewalk's 0.1, sidewalk 2..5.
            Assert.Equal(new[] { "-5 2 0 0", "2 5 0.1 0.1", "2 2 0 0.1" },
                project.HeightProfiles.Select(h => string.Join(" ", h.StartPoint, h.EndPoint, h.StartHeight, h.EndHeight).Replace(',', '.')));
            using (var form = new MainForm())
            {
                form.Show();
                form.ShowProject(project);
                string dir = TestFiles.NewDir();
                // Exporting into a new folder ensures the file read back comes from this run.
                form.Export(new SplineExporter.Settings(dir, "built.sli", false, false, false, false, ""));
                string sli = File.ReadAllText(Path.Combine(dir, "built.sli"));
                Assert.Equal(3, Regex.Matches(sli, @"\[heightprofile\]").Count);
                Assert.Equal(2, Regex.Matches(sli, @"\[path\]").Count);
            }
        }
    }
}
