/*
 * Builds image editors over GDI+ bitmaps: Create and both Open overloads wrap a new or given
 * bitmap and hand along the shared converters and logger, while Clone leaves the copying to the
 * editor itself.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using App.Imaging;
using Graphics;
using ImageConversion;
using ImageProcessing;
using JetBrains.Annotations;
using log4net;

namespace ImageFactories
{
  [UsedImplicitly]
  internal class ImageFactoryProvider : IImageFactory
  {
    private readonly IEnumerable<IImageConverter> imageProcessors;
    private readonly ILog log;

    public ImageFactoryProvider(IEnumerable<IImageConverter> imageProcessors, ILog a)
    {
      this.imageProcessors = imageProcessors;
      log = a;
    }

    public IImageEditor Create(int width, int height) => new BitmapImageFactory(imageProcessors, log, new Bitmap(width, height));

    public IImageEditor Open(Stream stream) => new BitmapImageFactory(imageProcessors, log, new Bitmap(stream));

    /// <summary>
    /// Passes false so that disposing the editor leaves the caller's bitmap alive.
    /// </summary>
    public IImageEditor Open(Bitmap bitmap) => new BitmapImageFactory(imageProcessors, log, bitmap, false);

    public IImageEditor Clone(IImageEditor a) => a.Clone();
  }
}
