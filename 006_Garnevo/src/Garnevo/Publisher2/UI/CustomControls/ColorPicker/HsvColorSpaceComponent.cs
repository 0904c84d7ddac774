/*
 * Builds gray ramps that brighten from left to right for the alpha component of the picker, and
 * converts between horizontal positions and gray colors. CreateColorMap fills a raw Bgr32 pixel
 * buffer itself, while CreateNormalColorMap passes a color array to ColorContinuum3 to build the
 * bitmap. ColorAtPoint reads a gray level from X taken as 0..255. PointFromColor places a color by
 * its red channel as a 0..1 fraction along X.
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
    class HsvColorSpaceComponent : ColorSpaceComponent
    {
        public override Image CreateColorMap(int width, int height)
        {
            PixelFormat format = PixelFormats.Bgr32;
            // Turns a column index into a gray level; with width 256, column 255 gets 255*255/256
            // = 254.0, so the right edge stays just below 255.
            double invWidth = 255.0 / (double)width;

            byte[] data = new byte[width * height * 4];

            for (int x = 0; x < width; ++x)
            {
                byte val = (byte)(invWidth * x);
                for (int y = 0; y < height; ++y)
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
            // Nearest-neighbor scaling keeps the columns as hard bands when Fill stretches the
            // bitmap.
            RenderOptions.SetBitmapScalingMode(im, BitmapScalingMode.NearestNeighbor);

            return im;
        }
        public override Image CreateNormalColorMap(int width, int height, ColorPickerBase type)
        {
            Color[] colors = new Color[width];

            // Starting at 1 leaves colors[0] at the default Color value, with every channel, alpha
            // included, zero.
            for (int x = 1; x < width; ++x)
            {
                byte val = (byte)((255.0 / (double)width) * (double)x);

                Color c = Color.FromRgb(val, val, val);
                colors[x] = c;
            }

            ColorContinuum3 cc = new ColorContinuum3(colors);
            Image i = new Image();
            i.Source = cc.CreateBitmapSource(height);
            i.Stretch = Stretch.Fill;
            return i;
        }
        public override ColorSample ColorAtPoint(Point p, ColorPickerBase type)
        {
            // Clamps X to 0..255 before the byte cast; X 300 gives 255, X -5 gives 0 and X 12.7
            // gives 12.
            byte l = (byte)Math.Max(0, Math.Min(255, p.X));
            return new ColorSample(Color.FromArgb(255, l, l, l));
        }
        public override Point PointFromColor(Color c, ColorPickerBase type)
        {
            // Example: R 51 gives 0.2 along X, while Y is always 1.0.
            double norm = (double)c.R / 255.0;
            return new Point(norm, 1.0);
        }
        public override ColorComponent Key
        {
            get
            {
                return ColorSpaceComponent.AlphaComponentKey;
            }
        }
    }
}
