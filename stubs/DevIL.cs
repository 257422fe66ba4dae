// Stand-in for the DevIL image library, which no package registry serves here. It has only the
// member that Program's -surf mode calls and hands the decoding of .dds files to Pfim.
using System.Drawing;

namespace DevIL
{
    /// <summary>
    /// Stand-in for the DevIL image loader.
    /// </summary>
    public static class DevIL
    {
        /// <summary>
        /// Loads an image file (e.g. .dds) into a bitmap.
        /// </summary>
        /// <param name="file">Path to the image file.</param>
        /// <returns>The decoded image.</returns>
        public static Bitmap LoadBitmap(string file)
        {
            var image = global::Pfim.Pfim.FromFile(file);
            int bytes = image.BitsPerPixel / 8;
            if (bytes == 2)
            {
                throw new System.NotSupportedException("16-bit .dds images are not supported.");
            }
            byte[] d = image.Data;
            var bmp = new Bitmap(image.Width, image.Height);
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    // Pfim stores the channels as blue, green, red (, alpha); one byte is gray.
                    int i = y * image.Stride + x * bytes;
                    bmp.SetPixel(x, y, bytes == 1 ? Color.FromArgb(d[i], d[i], d[i])
                        : Color.FromArgb(bytes == 4 ? d[i + 3] : 255, d[i + 2], d[i + 1], d[i]));
                }
            }
            return bmp;
        }
    }
}
