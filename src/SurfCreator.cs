using System.Drawing;
using System.Drawing.Imaging;

namespace SplineCreator
{
    /// <summary>
    /// Creates a Surf (SurfaceShader) Image.
    /// </summary>
    public class SurfCreator
    {
        /// <summary>
        /// Gets or sets the input image. It muss be a grayscale one.
        /// </summary>
        /// <value>The input image.</value>
        public Bitmap InputImage
        {
            get;
            set;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SurfCreator"/> class.
        /// </summary>
        public SurfCreator()
        {

        }
        /// <summary>
        /// Sets the input image.
        /// </summary>
        /// <param name="img">The input image.</param>
        public void SetInputImage(Image img)
        {
            // The cast throws unless the image is actually a Bitmap.
            InputImage = (Bitmap)img;
        }
        /// <summary>
        /// Converts the graysacle image to the Surf image and returns it.
        /// </summary>
        /// <returns>Bitmap.</returns>
        public Image GetSurfImage()
        {
            var bmp = new Bitmap(InputImage.Width, InputImage.Height);
            for (int x = 0; x < InputImage.Width; x++)
            {
                for (int y = 0; y < InputImage.Height; y++)
                {
                    // Only the red channel is kept. For grayscale input red equals the gray level,
                    // so (128,128,128) becomes (128,0,0) at full alpha. GetPixel and SetPixel are
                    // slow on large images.
                    var orgcolor = InputImage.GetPixel(x, y);
                    var newCol = Color.FromArgb(orgcolor.R, 0, 0);
                    bmp.SetPixel(x, y, newCol);
                }
            }
            return bmp;
        }
    }
}
