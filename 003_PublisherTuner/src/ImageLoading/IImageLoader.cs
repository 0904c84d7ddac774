using System.IO;
using ImageProcessing;

namespace ImageLoading {
	/// <summary>
	/// Interface for an image loader.
	/// </summary>
	public interface IImageLoader
	{
		/// <summary>
		/// Creates a picture of the given width and height.
		/// </summary>
		/// <param name="width">The width of the picture</param>
		/// <param name="height">The height of the picture</param>
		IImage CreateImage(int width, int height);

		/// <summary>
		/// A method that loads an image from the given stream
		/// </summary>
		/// <param name="stream">The stream to load an image from</param>
		IImage LoadFromStream(Stream stream);
		/// <summary>
		/// Returns a picture for the given bitmap.
		/// </summary>
		IImage LoadFromBitmap(System.Drawing.Bitmap bitmap);

		/// <summary>
		/// Produces an image from the given tempImageStats image. The contract does not say whether
		/// the result is a new object or the same one, so callers should not assume either.
		/// </summary>
		IImage ApplyEffect(
			IImage tempImageStats);
}
}
