using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ColorModels2
{
    /// <summary>
    /// A run of colours drawn as a strip: one colour per row of the bitmap, each row as wide as asked.
    /// </summary>
    public class ColorContinuum3
    {
        private readonly Color[] colors;

        public ColorContinuum3(Color[] colors)
        {
            this.colors = colors;
        }

        public BitmapSource CreateBitmapSource(int width)
        {
            int height = colors.Length;
            int stride = width * 4;
            byte[] pixels = new byte[stride * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int i = y * stride + x * 4;
                    pixels[i] = colors[y].B;
                    pixels[i + 1] = colors[y].G;
                    pixels[i + 2] = colors[y].R;
                    pixels[i + 3] = colors[y].A;
                }
            }
            return BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgra32, null, pixels, stride);
        }
    }
}
