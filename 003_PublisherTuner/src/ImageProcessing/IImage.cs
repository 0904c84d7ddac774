using System;
using System.Drawing;
using System.IO;
using JetBrains.Annotations;

namespace ImageProcessing {
    /// <summary>
    /// The cover image and its properties.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public interface IImage : IDisposable {
        /// <summary>
        /// This image as a bitmap
        /// </summary>
        Bitmap ToBitmap();

        /// <summary>
        /// The total rotation of the image
        /// </summary>
        RotateFlipType Orientation();

        /// <summary>
        /// Whether the image has been changed
        /// </summary>
        bool IsChanged();

        /// <summary>
        /// Resizes the picture to the target size.
        /// </summary>
        /// <param name="targetSize">The target size.</param>
        /// <param name="createNewObject">Whether a new object is created.</param>
        IImage Resize(Size targetSize, bool createNewObject = false);

        /// <summary>
        /// Crops the picture to the target size.
        /// </summary>
        /// <param name="targetSize">The target size.</param>
        /// <param name="createNewObject">Whether a new object is created.</param>
        IImage Crop(Size targetSize, bool createNewObject = false);

        /// <summary>
        /// Makes a thumbnail of the picture in the target size.
        /// </summary>
        /// <param name="targetSize">The target size.</param>
        /// <param name="createNewObject">Whether a new object is created.</param>
        IImage Thumbnail(Size targetSize, bool createNewObject = false);

        /// <summary>
        /// Pads the picture to the target size.
        /// </summary>
        /// <param name="targetSize">The target size.</param>
        /// <param name="createNewObject">Whether a new object is created.</param>
        IImage Pad(Size targetSize, bool createNewObject = false);

        /// <summary>
        /// Reduces the image to the given number of colors.
        /// </summary>
        IImage Quantize(int colorSize = 256);

        /// <summary>
        /// Calculates the dominant color of the image
        /// </summary>
        /// <param name="colorSpread">How wide the range may be for other colors to count as the same color.</param>
        System.Drawing.Color GetDominantColor(int colorSpread = 50);

        /// <summary>
        /// Saves the picture to the stream
        /// </summary>
        void SaveCompressed(Stream stream, int quality = 85);

        /// <summary>
        /// Saves the picture to the stream given.
        /// </summary>
        void WriteTo(Stream stream, bool waitUntilPictureSaved = true);

        /// <summary>
        /// Returns a copy of the picture
        /// </summary>
        /// <returns></returns>
        IImage Clone();
    }
}
