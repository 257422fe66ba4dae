/*
 * Checks the .sli import and export of SplineProject without the window: a round trip through
 * import, export and a second import, the reading of profile points under cultures with other
 * decimal separators, recovery from a point that does not parse, export of an empty patchwork
 * chain, turning a .dds into a surf image, and the width of a wrap. InCulture swaps the thread
 * culture around a test body. Import writes two textures ahead of the given lines, so the profile
 * indexes 0 and 1 refer to road.bmp and walk.bmp, and Wraps turns the wraps into invariant text
 * for comparison.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace SplineCreator.Tests
{
    public class SliFileTests
    {
        /// <summary>
        /// Runs the test body under the given culture and puts the former one back.
        /// </summary>
        private static void InCulture(string name, Action body)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                body();
            }
            finally
            {
                // The finally block restores the culture even when an assertion in the body fails,
                // so later tests on the same thread keep the former culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SliGoesThroughImporterAndBackOutUnchanged()
        {
            // The export must not follow the user's culture: a German one writes 12.5 as "12,5".
            InCulture("de-DE", () =>
            {
                // first.Directory is the folder of the imported file, so again.sli is written
                // beside it.
                var first = new SliImporter(TestFiles.WriteSli()).CreateProject();
                string again = Path.Combine(first.Directory, "again.sli");
                File.WriteAllText(again, first.ToSliString());
                var second = new SliImporter(again).CreateProject();

                Assert.Equal(12.5f, second.DefaultLength);
                // The floats are turned into invariant text, so the expected strings hold even
                // though the test runs under de-DE.
                Assert.Equal(new[] { "-6 6 0 0", "-9 -6 0.2 0.2", "6 9 0.2 0.2" },
                    second.HeightProfiles.Select(h => string.Join(" ", new[] { h.StartPoint, h.EndPoint, h.StartHeight, h.EndHeight }.Select(f => f.ToString(CultureInfo.InvariantCulture)))));
                Assert.Equal(new[] { "road.bmp", "walk.bmp" }, second.Textures.Select(t => t.SimpleFilename));
                Assert.Equal(new[] { "road.bmp -6 6", "walk.bmp -9 -6", "walk.bmp 6 9" },
                    second.TextureWraps.Select(w => w.Texture.SimpleFilename + " " + w.StartPoint + " " + w.EndPoint));
                Assert.Equal(new[] { "Cars -3 0 3.5 ForewardOnly", "Cars 3 0 3.5 BackwardOnly", "People 7.5 0.2 2 Both" },
                    second.Pathes.Select(p => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3} {4}", p.PathType, p.PointX, p.PointY, p.Width, p.Direction)));
                // The unrecognized line is kept in UnknownLines of the first import; only that
                // first list is checked.
                Assert.Equal(new[] { "[mystery]" }, first.UnknownLines);
            });
        }

        private static SplineProject Import(string sli)
        {
            string file = Path.Combine(TestFiles.NewDir(), "points.sli");
            // Lines are separated by a bare \n, so the importer has to accept that line ending.
            File.WriteAllText(file, "[texture]\nroad.bmp\n[texture]\nwalk.bmp\n" + sli);
            return new SliImporter(file).CreateProject();
        }

        private static string[] Wraps(SplineProject project)
        {
            return project.TextureWraps.Select(w => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", w.Texture.SimpleFilename, w.StartPoint, w.EndPoint)).ToArray();
        }

        [Fact]
        public void ThirdProfilePointIsReadWhateverTheCulture()
        {
            // French: ',' is the decimal separator and '.' no separator at all.
            InCulture("fr-FR", () =>
            {
                // Three points at -6, 0 and 6 give two wraps, one between each neighbouring pair,
                // which only works if "0.5" and "1.5" parse under fr-FR.
                var project = Import("[profile]\n0\n[profilepnt]\n-6\n0\n0\n0.2\n[profilepnt]\n0\n0\n0.5\n0.2\n[profilepnt]\n6\n0\n1.5\n0.2\n");
                Assert.Equal(new[] { "road.bmp -6 0", "road.bmp 0 6" }, Wraps(project));
            });
        }

        [Fact]
        public void BadSecondProfilePointLeavesTheOtherWrapsAlone()
        {
            // The middle point of the second profile has "x" as its coordinate; the expected
            // result keeps the first profile's wrap and joins the remaining points 6 and 9 into
            // one wrap, so only the bad point is dropped.
            var project = Import("[profile]\n0\n[profilepnt]\n-6\n0\n0\n0.2\n[profilepnt]\n6\n0\n1\n0.2\n" +
                "[profile]\n1\n[profilepnt]\n6\n0.2\n0\n0.2\n[profilepnt]\nx\n0.2\n1\n0.2\n[profilepnt]\n9\n0.2\n1\n0.2\n");
            Assert.Equal(new[] { "road.bmp -6 6", "walk.bmp 6 9" }, Wraps(project));
        }

        [Fact]
        public void PatchworkChainWithoutArraysExports()
        {
            var texture = new Texture("road.bmp") { PatchworkChain = new PatchworkChain() };
            Assert.Contains("[patchwork_chain]", texture.ToSliString());
        }

        [Fact]
        public void SplineFloatReadsADecimalPointUnderACultureWithOne()
        {
            // The cast must read "1.5" as 1.5 under en-US, where '.' is the decimal separator.
            InCulture("en-US", () => Assert.Equal(1.5f, (float)(SplineFloat)"1.5"));
        }

        [Fact]
        public void DdsTextureBecomesSurfImage()
        {
            // An uncompressed 2x1 A8R8G8B8 .dds: a gray (200) and a black pixel.
            string file = Path.Combine(TestFiles.NewDir(), "gray.dds");
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write(0x20534444u);
                foreach (uint v in new uint[] { 124, 0x100F, 1, 2, 8, 0, 0 }) { w.Write(v); }
                w.Write(new byte[44]);
                foreach (uint v in new uint[] { 32, 0x41, 0, 32, 0xFF0000, 0xFF00, 0xFF, 0xFF000000, 0x1000, 0, 0, 0, 0 }) { w.Write(v); }
                w.Write(new byte[] { 200, 200, 200, 255, 0, 0, 0, 255 });
            }

            var sc = new SurfCreator();
            // LoadBitmap decodes the file through Pfim and builds each pixel from its blue, green,
            // red and alpha bytes; the expected surf puts the gray 200 into the red channel and
            // leaves the black pixel black.
            sc.SetInputImage(DevIL.DevIL.LoadBitmap(file));
            var surf = (Bitmap)sc.GetSurfImage();

            Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), surf.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), surf.GetPixel(1, 0).ToArgb());
        }

        [Fact]
        public void WrapWidthAcrossTheAxis()
        {
            // A wrap from -6 to 6 is 12 wide, and a null texture is enough for the width to be
            // computed.
            Assert.Equal(12f, new TextureWrap(null, -6, 6, 0, 0, 0, 1).Width);
        }
    }
}
