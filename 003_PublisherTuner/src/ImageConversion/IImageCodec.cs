using System.Drawing.Imaging;
using System.IO;

namespace ImageConversion {
	/// <summary>
	/// Interface for an image converter.
	/// </summary>
	public interface IImageCodec
	{
		/// <summary>
		/// The image format the converter works with.
		/// </summary>
		ImageFormat Format { get; }
/// <summary>
/// Loads a picture from a stream and then saves it to the specified stream
/// </summary>
        void Convert(Stream stream, Stream outputStream);
    }
}
