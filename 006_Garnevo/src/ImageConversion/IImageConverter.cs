/*
 * Contract that converts image data from a source stream into a destination stream and exposes an
 * ImageFormat.
 */
namespace ImageConversion
{
  using System.Drawing.Imaging;
  using System.IO;

  public interface IImageConverter
  {
    #region Properties

    ImageFormat ImageFormat { get; }

    #endregion

    #region Methods

    void Convert(Stream source, Stream destination);

    #endregion
  }
}
