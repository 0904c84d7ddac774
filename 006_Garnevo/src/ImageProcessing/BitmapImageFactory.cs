/*
 * Wraps one bitmap and produces transformed copies of it. Resize, Fit, Crop and Pad each work out
 * a target size and placement, then share Render to draw the source into a new 32-bit ARGB bitmap
 * with high-quality settings. Quantize builds an 8-bit indexed image with a palette of the most
 * frequent colours. Each of these operations returns a new editor that owns its result and leaves
 * the source bitmap unchanged. Saving goes through one helper that writes icons through a native
 * handle and every other format through a supplied action, and Dispose frees the bitmap only when
 * this editor owns it.
 */
using JetBrains.Annotations;
using Graphics;
using ImageConversion;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using log4net;

namespace ImageProcessing
{
  [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
  [ExcludeFromCodeCoverage]
  internal class BitmapImageFactory : IImageEditor, IDisposable
  {
    private readonly IEnumerable<IImageConverter> processors;
    private readonly Bitmap bitmap;
    /// <summary>
    /// True for bitmaps this class created or cloned; false when wrapping a caller's bitmap, which
    /// Dispose then leaves alone.
    /// </summary>
    private readonly bool ownsBitmap;
    private readonly ILog log;

    [DllImport("gdi32.dll")]
    private static extern bool DeleteObject(IntPtr hObject);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool DestroyIcon(IntPtr hIcon);

    public BitmapImageFactory(IEnumerable<IImageConverter> processors, ILog a, Bitmap b, bool c = true)
    {
      this.processors = processors;
      bitmap = b;
      ownsBitmap = c;
      log = a;
    }

    /// <summary>
    /// The copy gets its own bitmap and, through the default argument, owns it, so disposing either
    /// editor does not affect the other.
    /// </summary>
    public IImageEditor Clone() => new BitmapImageFactory(processors, log, (Bitmap)bitmap.Clone());

    public Bitmap GetBitmap() => bitmap;

    public RotateFlipType GetOrientation()
    {
      // A bitmap lacking property 0x0112, or having it with an empty value, is treated as needing
      // no rotation or flip.
      if (!bitmap.PropertyIdList.Contains(0x0112))
      {
        return RotateFlipType.RotateNoneFlipNone;
      }
      PropertyItem item = bitmap.GetPropertyItem(0x0112);
      if (item.Value == null || item.Value.Length == 0)
      {
        return RotateFlipType.RotateNoneFlipNone;
      }
      // Only the first byte of the value is read; for example 6 yields Rotate90FlipNone, and 1 or
      // any value outside 2 to 8 gives no transform.
      switch (item.Value[0])
      {
        case 2: return RotateFlipType.RotateNoneFlipX;
        case 3: return RotateFlipType.Rotate180FlipNone;
        case 4: return RotateFlipType.Rotate180FlipX;
        case 5: return RotateFlipType.Rotate90FlipX;
        case 6: return RotateFlipType.Rotate90FlipNone;
        case 7: return RotateFlipType.Rotate270FlipX;
        case 8: return RotateFlipType.Rotate270FlipNone;
        default: return RotateFlipType.RotateNoneFlipNone;
      }
    }

    public bool HasAlpha() => Image.IsAlphaPixelFormat(bitmap.PixelFormat);

    /// <summary>
    /// Stretches to exactly the requested size, so the aspect ratio changes whenever it differs
    /// from the source's.
    /// </summary>
    public IImageEditor Resize(Size a, bool b) => new BitmapImageFactory(processors, log, Render(bitmap, a, new Rectangle(Point.Empty, a), b));

    public IImageEditor Fit(Size a, bool b)
    {
      // The smaller ratio keeps both sides inside the box, and the result is exactly that scaled
      // size with no padding; for example, 400x200 into 100x100 gives 100x50.
      Size size = ScaleSize(bitmap.Size, Math.Min((double)a.Width / bitmap.Width, (double)a.Height / bitmap.Height));
      return new BitmapImageFactory(processors, log, Render(bitmap, size, new Rectangle(Point.Empty, size), b));
    }

    public IImageEditor Crop(Size a, bool b)
    {
      // The larger ratio makes the scaled image cover the whole target; for example, 400x200 into
      // 100x100 scales by 0.5 to 200x100 and is placed at x = -50, so the centred overflow falls
      // outside the canvas and is cut off.
      Size size = ScaleSize(bitmap.Size, Math.Max((double)a.Width / bitmap.Width, (double)a.Height / bitmap.Height));
      Rectangle destination = new Rectangle((a.Width - size.Width) / 2, (a.Height - size.Height) / 2, size.Width, size.Height);
      return new BitmapImageFactory(processors, log, Render(bitmap, a, destination, b));
    }

    public IImageEditor Pad(Size a, bool b)
    {
      // Fits the same way as Fit but centres the image on a canvas of the full requested size;
      // 400x200 into 100x100 gives 100x50 at y = 25, and the bands are cleared to transparent or
      // white according to the flag.
      Size size = ScaleSize(bitmap.Size, Math.Min((double)a.Width / bitmap.Width, (double)a.Height / bitmap.Height));
      Rectangle destination = new Rectangle((a.Width - size.Width) / 2, (a.Height - size.Height) / 2, size.Width, size.Height);
      return new BitmapImageFactory(processors, log, Render(bitmap, a, destination, b));
    }

    public IImageEditor Quantize(int a = 256)
    {
      // Clamps the palette size to the range 1 to 256, which is all an 8-bit index can address.
      int colorCount = Math.Max(1, Math.Min(a, 256));
      int width = bitmap.Width;
      int height = bitmap.Height;
      Rectangle bounds = new Rectangle(0, 0, width, height);
      int[] pixels = new int[width * height];
      // Drawing into a 32-bit ARGB copy first gives one known pixel layout, whatever the source's
      // pixel format.
      using (Bitmap source = new Bitmap(width, height, PixelFormat.Format32bppArgb))
      {
        using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(source))
        {
          graphics.DrawImage(bitmap, bounds);
        }
        BitmapData sourceData = source.LockBits(bounds, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        try
        {
          for (int y = 0; y < height; y++)
          {
            // Copies row by row at each Stride offset, so the packed array holds exactly width
            // pixels per row.
            Marshal.Copy(sourceData.Scan0 + y * sourceData.Stride, pixels, y * width, width);
          }
        }
        finally
        {
          source.UnlockBits(sourceData);
        }
      }

      // Groups colours while ignoring the low three bits of red, green and blue and keeping alpha
      // exact; for example, 0xFF123456 and 0xFF153357 share the key 0xFF103050. The most frequent
      // groups become the palette, in order of frequency.
      Color[] palette = pixels
        .GroupBy(p => p & unchecked((int)0xFFF8F8F8))
        .OrderByDescending(g => g.Count())
        .Take(colorCount)
        .Select(g => Color.FromArgb(g.Key))
        .ToArray();

      Bitmap result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
      // libgdiplus reports no resolution (0) for bitmaps made in memory or read from most JPEGs.
      if (bitmap.HorizontalResolution > 0 && bitmap.VerticalResolution > 0) result.SetResolution(bitmap.HorizontalResolution, bitmap.VerticalResolution);
      // Palette returns a copy, so its entries are filled and then assigned back; entries beyond
      // the chosen colours become transparent.
      ColorPalette resultPalette = result.Palette;
      for (int i = 0; i < resultPalette.Entries.Length; i++)
      {
        resultPalette.Entries[i] = i < palette.Length ? palette[i] : Color.Transparent;
      }
      result.Palette = resultPalette;

      // Caches the palette index for each exact pixel value, so each distinct colour is matched
      // against the palette only once.
      Dictionary<int, byte> indices = new Dictionary<int, byte>();
      byte[] row = new byte[width];
      BitmapData resultData = result.LockBits(bounds, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
      try
      {
        for (int y = 0; y < height; y++)
        {
          for (int x = 0; x < width; x++)
          {
            int pixel = pixels[y * width + x];
            byte index;
            if (!indices.TryGetValue(pixel, out index))
            {
              Color color = Color.FromArgb(pixel);
              int bestDistance = int.MaxValue;
              // Finds the nearest colour by squared distance over all four channels; because the
              // test is strictly less-than, ties go to the earlier, more frequent entry.
              for (int i = 0; i < palette.Length; i++)
              {
                int da = color.A - palette[i].A;
                int dr = color.R - palette[i].R;
                int dg = color.G - palette[i].G;
                int db = color.B - palette[i].B;
                int distance = da * da + dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                  bestDistance = distance;
                  index = (byte)i;
                }
              }
              indices[pixel] = index;
            }
            row[x] = index;
          }
          Marshal.Copy(row, 0, resultData.Scan0 + y * resultData.Stride, width);
        }
      }
      finally
      {
        result.UnlockBits(resultData);
      }
      return new BitmapImageFactory(processors, log, result);
    }

    public Color SampleColor(int a = 50)
    {
      // Samples a steps-by-steps grid at the centres of equal cells; with a width of 100 and 50
      // steps, x runs 1, 3, ..., 99.
      int steps = Math.Max(1, a);
      long alpha = 0, red = 0, green = 0, blue = 0;
      for (int i = 0; i < steps; i++)
      {
        int x = (int)((2L * i + 1) * bitmap.Width / (2L * steps));
        for (int j = 0; j < steps; j++)
        {
          int y = (int)((2L * j + 1) * bitmap.Height / (2L * steps));
          Color pixel = bitmap.GetPixel(x, y);
          alpha += pixel.A;
          red += pixel.R;
          green += pixel.G;
          blue += pixel.B;
        }
      }
      // Averages each channel with integer division over the sample count, dropping any fraction;
      // the long sums keep large grids from overflowing.
      long count = (long)steps * steps;
      return Color.FromArgb((int)(alpha / count), (int)(red / count), (int)(green / count), (int)(blue / count));
    }

    private Bitmap Render(Bitmap a, Size b, Rectangle c, bool d)
    {
      Bitmap result = new Bitmap(b.Width, b.Height, PixelFormat.Format32bppArgb);
      if (a.HorizontalResolution > 0 && a.VerticalResolution > 0) result.SetResolution(a.HorizontalResolution, a.VerticalResolution);
      using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(result))
      {
        // Clearing sets every area the drawn image does not cover, such as Pad's bands, to
        // transparent when d is true and to white otherwise.
        graphics.Clear(d ? Color.Transparent : Color.White);
        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
        graphics.SmoothingMode = SmoothingMode.HighQuality;
        graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
        graphics.CompositingQuality = CompositingQuality.HighQuality;
        // Draws the whole source scaled into rectangle c; any part of c outside the canvas is
        // clipped.
        graphics.DrawImage(a, c, new Rectangle(0, 0, a.Width, a.Height), GraphicsUnit.Pixel);
      }
      return result;
    }

    public void SaveJpeg(Stream a, int b)
    {
      // First throws if no JPEG encoder is available; the quality b is handed to the encoder as a
      // long.
      ImageCodecInfo encoder = ImageCodecInfo.GetImageEncoders().First(IsJpegEncoder);
      using (EncoderParameters encoderParameters = new EncoderParameters(1))
      {
        encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)b);
        // JPEG never takes the icon branch of Save, so this lambda runs while the encoder
        // parameters are still inside their using block.
        Save(a, ImageFormat.Jpeg, v => bitmap.Save(v, encoder, encoderParameters));
      }
    }

    public void SaveWithMetadata(Stream a, bool b = true)
    {
      if (!b)
      {
        SaveWithoutMetadata(a);
        return;
      }
      // Bitmaps made in memory have no file format of their own, so they are written as PNG; any
      // other bitmap keeps the format it was loaded in.
      ImageFormat format = bitmap.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Png : bitmap.RawFormat;
      Save(a, format, v => bitmap.Save(v, format));
    }

    private void Save(Stream a, ImageFormat b, Action<Stream> saveAction)
    {
      // Icons bypass saveAction: the bitmap is turned into a native icon handle and saved through
      // Icon instead.
      if (b.Guid != ImageFormat.Icon.Guid)
      {
        saveAction(a);
        return;
      }
      IntPtr handle = bitmap.GetHicon();
      try
      {
        using (Icon icon = Icon.FromHandle(handle))
        {
          icon.Save(a);
        }
      }
      finally
      {
        // Releasing the handle in finally frees it even when saving throws.
        DestroyIcon(handle);
      }
    }

    public void Dispose()
    {
      if (ownsBitmap)
      {
        bitmap.Dispose();
      }
    }

    private static bool IsJpegEncoder(ImageCodecInfo a)
    {
      return a.FormatID == ImageFormat.Jpeg.Guid;
    }

    private void SaveWithoutMetadata(Stream a)
    {
      // The format is read from the original rather than the copy, because the copy is a memory
      // bitmap.
      ImageFormat format = bitmap.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Png : bitmap.RawFormat;
      // Saves a freshly constructed copy in place of the original, and the copy is disposed once
      // Save returns.
      using (Bitmap copy = new Bitmap(bitmap))
      {
        Save(a, format, v => copy.Save(v, format));
      }
    }

    private static Size ScaleSize(Size a, double b)
    {
      // Rounds each side to the nearest pixel; for example, 333 scaled by 0.3 gives 99.9, which
      // rounds to 100.
      return new Size((int)Math.Round(a.Width * b), (int)Math.Round(a.Height * b));
    }
  }
}
