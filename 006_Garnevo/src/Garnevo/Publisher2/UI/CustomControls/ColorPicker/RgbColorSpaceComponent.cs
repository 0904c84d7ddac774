/*
 * Builds gray ramps that brighten from top to bottom for the component keyed by MComponentKey, and
 * converts between vertical positions and gray colors. CreateColorMap fills a raw Bgr32 pixel
 * buffer itself, while CreateNormalColorMap passes a color array to ColorContinuum3 to build the
 * bitmap. ColorAtPoint reads a gray level from Y taken as 0..255. PointFromColor places a color by
 * its red channel as a 0..1 fraction along Y.
 */
using System;
using Garnevo.Publisher2.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ColorModels2;
using ColorPickerCore;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker
{
    public class RgbColorSpaceComponent : ColorSpaceComponent
    {
        public override Image CreateColorMap(int width, int height)
        {
            PixelFormat format = PixelFormats.Bgr32;
            // Turns a row index into a gray level; with height 256, row 255 gets 255*255/256 =
            // 254.0, so the bottom row stays just below 255.
            double invHeight = 255.0 / (double)height;

            byte[] data = new byte[width * height * 4];

            for (int y = 0; y < height; ++y)
            {
                byte val = (byte)(invHeight * y);
                for (int x = 0; x < width; ++x)
                {
                    // Rows follow one another with 4 bytes per pixel; the fourth byte stays zero,
                    // which Bgr32 ignores.
                    int offset = ((y * width) + x) * 4;
                    data[offset] = val;
                    data[offset + 1] = val;
                    data[offset + 2] = val;
                }
            }

            BitmapSource source = BitmapSource.Create(
                width, height, 96.0, 96.0,
                format, null,
                data, width * 4);

            Image im = new Image();
            im.Source = source;
            im.Stretch = Stretch.Fill;
            // Nearest-neighbor scaling keeps the rows as hard bands when Fill stretches the
            // bitmap.
            RenderOptions.SetBitmapScalingMode(im, BitmapScalingMode.NearestNeighbor);

            return im;
        }
        public override Image CreateNormalColorMap(int width, int height, ColorPickerBase type)
        {
            Color[] colors = new Color[height];

            // Starting at 1 leaves colors[0] at the default Color value, with every channel, alpha
            // included, zero.
            for (int y = 1; y < height; ++y)
            {
                byte val = (byte)((255.0 / (double)height) * (double)y);

                Color c = Color.FromRgb(val, val, val);
                colors[y] = c;
            }

            ColorContinuum3 cc = new ColorContinuum3(colors);
            Image i = new Image();
            i.Source = cc.CreateBitmapSource(width);
            i.Stretch = Stretch.Fill;
            return i;
        }
        public override ColorSample ColorAtPoint(Point p, ColorPickerBase type)
        {
            // Clamps Y to 0..255 before the byte cast; Y 300 gives 255, Y -5 gives 0 and Y 12.7
            // gives 12.
            byte l = (byte)Math.Max(0, Math.Min(255, p.Y));
            return new ColorSample(Color.FromArgb(255, l, l, l));
        }
        public override Point PointFromColor(Color c, ColorPickerBase type)
        {
            // Example: R 51 gives 0.2 along Y, while X is always 1.0.
            double norm = (double)c.R / 255.0;
            return new Point(1.0, norm);
        }
        public override ColorComponent Key
        {
            get
            {
                return ColorSpaceComponent.MComponentKey;
            }
        }
    }
}
