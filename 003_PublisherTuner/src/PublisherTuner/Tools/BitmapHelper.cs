/*
 * Bitmap utilities that bridge GDI+ and WPF. They convert a GDI+ bitmap to a WPF BitmapSource,
 * read the EXIF orientation tag, and build bitmaps of limited size. Images are loaded from files
 * or streams: the file overload opens a stream and passes it to the stream overload. That overload
 * decodes with GDI+ and applies the orientation, or falls back to a WPF decode re-encoded as PNG.
 * It then redraws low-depth and indexed pixel formats into 32bpp ARGB. Further helpers find an
 * installed encoder for a format and clone a bitmap into premultiplied ARGB.
 */
namespace PublisherTuner.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Media.Imaging;
    using Native;

    internal static class BitmapHelper
    {
        #region JPEG parameters

        public const int DEFAULT_JPEG_QUALITY = 85;

        #endregion JPEG parameters

        #region Converters

        /// <summary>
        /// Creates a BitmapSource from a GDI+ Bitmap
        /// </summary>
        public static BitmapSource ToBitmapSource(this Bitmap bitmap)
        {
            BitmapSource result;
            // GetHbitmap creates a GDI handle that this code owns. The finally block deletes it
            // whether the conversion succeeds, fails or throws.
            var hBitmap = bitmap.GetHbitmap();
            try
            {
                result = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
            catch (Win32Exception)
            {
                // A Win32Exception from the conversion yields null. Other exceptions still
                // propagate after the handle is deleted.
                result = null;
            }
            finally
            {
                GDI.DeleteObject(hBitmap);
            }
            return result;
        }

        public static RotateFlipType GetRotation(Bitmap bitmap)
        {
            // 0x0112 is the EXIF Orientation tag. Only the first such item is examined, because
            // every branch of the switch returns.
            foreach (var propertyItem in bitmap.PropertyItems.Where(propertyItem => propertyItem.Id == 0x0112))
            {
                var orientationValue = propertyItem.Value;
                // The two bytes are combined low byte first: {6, 0} gives 6, which maps to
                // Rotate90FlipNone. Values outside 1–8 fall to default, meaning no rotation.
                var orientation = orientationValue[1] << 8 | orientationValue[0];
                switch (Convert.ToUInt32(orientation))
                {
                    case 1:  // landscape, no rotate
                        return RotateFlipType.RotateNoneFlipNone;
                    case 2:  // landscape, flip horizontal
                        return RotateFlipType.RotateNoneFlipX;
                    case 3:  // landscape, rotate 180
                        return RotateFlipType.Rotate180FlipNone;
                    case 4:  // landscape, flip vertical
                        return RotateFlipType.Rotate180FlipX;
                    case 5:  // portrait, flip horizontal + rotate 270
                        return RotateFlipType.Rotate90FlipX;
                    case 6:  // portrait, rotate 90
                        return RotateFlipType.Rotate90FlipNone;
                    case 7:  // portrait, flip vertical + rotate 270
                        return RotateFlipType.Rotate270FlipX;
                    case 8:  // portrait, rotate 270
                        return RotateFlipType.Rotate270FlipNone;
                    default:
                        return RotateFlipType.RotateNoneFlipNone;
                }
            }
            return RotateFlipType.RotateNoneFlipNone;
        }

        public static Bitmap CreateBitmap(int width, int height)
        {
            // 67108864 is 8192 × 8192. At or above that area, both sides are divided by the larger
            // of width/8192 and height/8192, so that side becomes 8192 and the aspect ratio is
            // kept. For example, 16384 × 8192 gives xmul 2 and ymul 1, resulting in 8192 × 4096.
            if (width*height >= 67108864)
            {
                var xmul = width/8192.0;
                var ymul = height/8192.0;
                if (xmul > ymul)
                {
                    width = (int) (width/xmul);
                    height = (int) (height/xmul);
                }
                else
                {
                    width = (int) (width/ymul);
                    height = (int) (height/ymul);
                }
            }
            return new Bitmap(width, height);
        }
        public static Bitmap CreateBitmap(Stream stream)
        {
            Bitmap bitmap;
            var tmpStream = new MemoryStream(); // all Bitmap constructors want to Position == 0. Package stream position is shifted.
            stream.CopyTo(tmpStream);
            try
            {
                // Any exception from the GDI+ decode sends control to the WPF path below.
                var tmpBitmap = new Bitmap(tmpStream);
                // RotateFlip turns the bitmap upright in place. The WPF fallback path does not
                // apply the orientation.
                tmpBitmap.RotateFlip(GetRotation(tmpBitmap));
                bitmap = tmpBitmap;
            }
            catch
            {
                // The stock .NET's codecs for GDI+ actually damage images. Whole bunch of b/w scans is irreversibly screwed.
                // For the time being WPF does a slightly better job, although takes idiotically huge 275MB for InitializeComponent
                // of GrayscaleBitmapScaling.fo.pdf
                var image = new BitmapImage();
                // CopyTo left the position at the end, so it is rewound before WPF reads the
                // stream.
                tmpStream.Position = 0;
                image.BeginInit();
                image.StreamSource = tmpStream;
                image.EndInit();
                image.Freeze();
                var msData = new MemoryStream();
                // The decoded frame is re-encoded as PNG in memory so that GDI+ can load it
                // without its own decoder for the source format.
                var encoder = new PngBitmapEncoder { Frames = { BitmapFrame.Create(image) } };
                encoder.Save(msData);
                tmpStream.Dispose();
                msData.Position = 0;
                // msData stays open, because a GDI+ Bitmap built from a stream needs that stream
                // for its whole lifetime.
                bitmap = new Bitmap(msData);
            }
            // Bitmaps in these formats are redrawn into a new 32bpp ARGB bitmap and the original
            // is disposed. The returned bitmap is therefore never in one of these formats.
            if (bitmap.PixelFormat == PixelFormat.Undefined ||
                bitmap.PixelFormat == PixelFormat.DontCare ||
                bitmap.PixelFormat == PixelFormat.Format16bppArgb1555 ||
                bitmap.PixelFormat == PixelFormat.Format16bppGrayScale ||
                bitmap.PixelFormat == PixelFormat.Format1bppIndexed ||
                bitmap.PixelFormat == PixelFormat.Format4bppIndexed ||
                bitmap.PixelFormat == PixelFormat.Format8bppIndexed ||
                bitmap.PixelFormat == PixelFormat.Indexed)
            {
                var result = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb);
                using (var gfx = Graphics.FromImage(result))
                {
                    // Passing width and height draws at pixel size, so differing DPI settings do
                    // not rescale the image.
                    gfx.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
                }
                bitmap.Dispose();
                bitmap = result;
            }
            return bitmap;
        }

        public static Bitmap CreateBitmap(string fileName)
        {
            // FileShare.Read lets other readers open the file too. The stream overload copies the
            // data into memory, so closing the file on return does not affect the bitmap.
            using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return CreateBitmap(fileStream);
            }
        }

        public static System.Drawing.Size GetBitmapSize(string fileName)
        {
            // The whole image is decoded and oriented, so a 90° or 270° orientation reports width
            // and height swapped.
            using (var bitmap = CreateBitmap(fileName))
            {
                return bitmap.Size;
            }
        }

        public static ImageCodecInfo GetEncoder(this ImageFormat imageFormat)
        {
            // Searches the installed image encoders by format GUID. It returns null when none
            // matches.
            return ImageCodecInfo.GetImageEncoders().FirstOrDefault(codecInfo => codecInfo.FormatID == imageFormat.Guid);
        }

        /// <summary>
        /// Creates a clone of a bitmap in 32bpp premultiplied ARGB format.
        /// </summary>
        public static Bitmap CloneBitmap(Bitmap source)
        {
            // The result is a new bitmap the caller must dispose. The source is neither changed
            // nor disposed.
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppPArgb);
            using (Graphics gfx = Graphics.FromImage(result))
            {
                gfx.DrawImage(source, 0, 0, source.Width, source.Height);
            }
            return result;
        }

        #endregion Converters
    }
}
