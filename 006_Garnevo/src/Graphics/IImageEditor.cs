/*
 * Disposable image editing contract whose transforming methods return an IImageEditor, so calls
 * can be chained; the four sizing methods take a target Size and an allowUpscale flag defaulting
 * to false. Results leave as a Bitmap, a sampled Color, or a stream written as JPEG with quality
 * 85 by default or with metadata kept by default.
 */
namespace Graphics
{
  using System;
  using System.Drawing;
  using System.IO;
  using JetBrains.Annotations;

  /// <summary>
  /// Tells JetBrains code analysis that the interface and its members are used even without visible
  /// references, so they are not reported as unused.
  /// </summary>
  [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
  public interface IImageEditor : IDisposable
  {
    #region Methods

    Bitmap GetBitmap();
    RotateFlipType GetOrientation();
    bool HasAlpha();
    IImageEditor Resize(Size size, bool allowUpscale = false);
    IImageEditor Fit(Size size, bool allowUpscale = false);
    IImageEditor Crop(Size size, bool allowUpscale = false);
    IImageEditor Pad(Size size, bool allowUpscale = false);
    IImageEditor Quantize(int colors = 256);
    Color SampleColor(int samples = 50);
    void SaveJpeg(Stream stream, int quality = 85);
    void SaveWithMetadata(Stream stream, bool keepMetadata = true);
    IImageEditor Clone();

    #endregion
  }
}
