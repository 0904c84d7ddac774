/*
 * Attached properties for WPF Image elements, plus System.Drawing helpers for pictures on disk.
 * Setting FramedImageUri puts the picture into the Image's Source. For an .ico file, one frame is
 * picked by the element's local FontSize; other pictures are converted to Bgra32. The change
 * callback waits for the Image's Loaded event when the element is not loaded yet. The drawing
 * helpers scale a picture file into a size and save a picture in the format its file extension
 * names.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Garnevo.Publisher2.UI.Helpers {
    public static class ImageHelper {
        public static readonly DependencyProperty UsesDisabledStyleProperty;
        public static readonly DependencyProperty FramedImageUriProperty;
        public static readonly DependencyProperty IsIconCacheEnabledProperty;

        static ImageHelper() {
            UsesDisabledStyleProperty = DependencyProperty.RegisterAttached("UsesDisabledStyle", typeof(bool), typeof(ImageHelper), new PropertyMetadata(true));
            // Only FramedImageUri has a change callback, so only setting it touches the Image; the
            // two bool properties default to true.
            FramedImageUriProperty = DependencyProperty.RegisterAttached("FramedImageUri", typeof(Uri), typeof(ImageHelper), new PropertyMetadata(framesUriProperty_Changed));
            IsIconCacheEnabledProperty = DependencyProperty.RegisterAttached("IsIconCacheEnabled", typeof(bool), typeof(ImageHelper), new PropertyMetadata(true));
        }

        #region Accessors
        public static void SetUsesDisabledStyle(Image element, bool value) {
            element.SetValue(UsesDisabledStyleProperty, value);
        }

        public static bool GetUsesDisabledStyle(Image element) {
            return (bool)element.GetValue(UsesDisabledStyleProperty);
        }

        public static void SetFramedImageUri(this Image element, Uri value) {
            element.SetValue(FramedImageUriProperty, value);
        }

        public static Uri GetFramedImageUri(this Image element) {
            return (Uri)element.GetValue(FramedImageUriProperty);
        }

        public static void SetIsIconCacheEnabled(Image element, bool value) {
            element.SetValue(IsIconCacheEnabledProperty, value);
        }

        public static bool GetIsIconCacheEnabled(this Image element) {
            return (bool)element.GetValue(IsIconCacheEnabledProperty);
        }
        #endregion

        #region Logic
        private static void framesUriProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var image = d as Image;
            // A value that is not a Uri, such as null when the property is cleared, changes
            // nothing, so the previous Source stays.
            if (image == null || !(e.NewValue is Uri)) return;
            if (image.IsLoaded)
                setSuitableFrame(image, (Uri)e.NewValue);
            else {
                // The handler is declared first and assigned after, so the lambda can unsubscribe
                // itself and run only once. It reads the property again at load time, so if the
                // value changed before loading, the latest one is used.
                RoutedEventHandler onLoaded = null;
                onLoaded = (s,a) => {
                    image.Loaded -= onLoaded;
                    setSuitableFrame(image, image.GetFramedImageUri());
                };
                image.Loaded += onLoaded;
            }
        }

        private static void setSuitableFrame(Image image, Uri uri) {
            // An absolute URI gives its extension through LocalPath. A relative one uses its text
            // as written.
            var ext = Path.GetExtension(uri.IsAbsoluteUri ? uri.LocalPath : uri.OriginalString).ToLower();
            ImageSource newImageSource = null;
            try {
                switch (ext) {
                    case ".ico":
                        var iconDecoder = createIconDecoder(uri);
                        if (iconDecoder != null && iconDecoder.Frames.Count > 0) {
                            // FontSize is read as a local value on the Image and divided by 8,
                            // then rounded, then reduced by one. A FontSize of 32 gives 4, so
                            // index 3; a FontSize of 4 gives 1, so index 0. When no FontSize is
                            // set, the index is 0, the first frame. The result is clamped to the
                            // range of the existing frames.
                            int iconIndex = Math.Max(0, Math.Min((int)Math.Round(image.ReadLocalValue(Control.FontSizeProperty) is double ? (double)image.ReadLocalValue(Control.FontSizeProperty) / 8.0d : 1.0d) - 1, iconDecoder.Frames.Count - 1));
                            newImageSource = iconDecoder.Frames[iconIndex].ConvertToSupportedPixelFormat();
                        }
                        break;
                    default:
                        newImageSource = new FormatConvertedBitmap(new BitmapImage(uri), PixelFormats.Bgra32, null, 0);
                        break;
                }
                // Any failure while decoding or converting lands in the empty catch, and the Image
                // keeps its earlier Source.
                if (newImageSource != null && !ReferenceEquals(image.Source, newImageSource)) image.Source = newImageSource;
            } catch {
            }
        }

        private static IconBitmapDecoder createIconDecoder(Uri uri) {
            // The cache option follows the registered default of IsIconCacheEnabledProperty, which
            // is true, so OnLoad is used.
            var cacheOption = (bool)IsIconCacheEnabledProperty.DefaultMetadata.DefaultValue ? BitmapCacheOption.OnLoad : BitmapCacheOption.None;
            IconBitmapDecoder decoder;
            try {
                decoder = new IconBitmapDecoder(uri, BitmapCreateOptions.None, cacheOption);
                return decoder;
            } catch {

                // A decoder that cannot be built yields null, and the caller then leaves the
                // Source unset.
                return null;
            }
        }
        #endregion  

        // Icon frames come in assorted pixel formats; they are shown in the Bgra32 the other
        // pictures use.
        private static BitmapSource ConvertToSupportedPixelFormat(this BitmapSource frame) {
            return frame.Format == PixelFormats.Bgra32 ? frame : new FormatConvertedBitmap(frame, PixelFormats.Bgra32, null, 0);
        }

        // Cover images of a book (Book.SetCover): a picture file scaled into a size, and saved.

        /// <summary>
        /// The picture of the file scaled to the size: stretched to fill it, or else fitted into it
        /// with its proportions kept.
        /// </summary>
        public static System.Drawing.Bitmap CreateBitmap(string path, System.Drawing.Size size, bool stretch) {
            // The source file is disposed on return. The new bitmap belongs to the caller.
            using (var source = System.Drawing.Image.FromFile(path)) {
                var target = size;
                if (!stretch) {
                    // In fit mode, the smaller ratio bounds both sides. Fitting an 800x600 picture
                    // into 200x200 gives a scale of min(0.25, 0.333) = 0.25, so the result is
                    // 200x150. Max(1, …) keeps each side at least one pixel.
                    double scale = Math.Min((double)size.Width / source.Width, (double)size.Height / source.Height);
                    target = new System.Drawing.Size(Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
                }
                var bitmap = new System.Drawing.Bitmap(target.Width, target.Height);
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap)) {
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(source, 0, 0, target.Width, target.Height);
                }
                return bitmap;
            }
        }

        /// <summary>
        /// Saves the picture in the format its file extension names (PNG when unknown).
        /// </summary>
        public static void Save(System.Drawing.Image image, string path, bool disposeImage, System.Drawing.Imaging.EncoderParameters parameters) {
            System.Drawing.Imaging.ImageFormat format;
            switch ((Path.GetExtension(path) ?? string.Empty).ToLowerInvariant()) {
                case ".jpg":
                case ".jpeg": format = System.Drawing.Imaging.ImageFormat.Jpeg; break;
                case ".bmp": format = System.Drawing.Imaging.ImageFormat.Bmp; break;
                case ".gif": format = System.Drawing.Imaging.ImageFormat.Gif; break;
                default: format = System.Drawing.Imaging.ImageFormat.Png; break;
            }
            // The encoder is matched by the format's Guid. The parameters are only used when a
            // matching encoder is found; otherwise the save uses the format's defaults.
            var codec = Array.Find(System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders(), c => c.FormatID == format.Guid);
            if (parameters != null && codec != null) image.Save(path, codec, parameters);
            else image.Save(path, format);
            // The image is disposed only after it has been saved, and only when the caller asks.
            if (disposeImage) image.Dispose();
        }
    }
}
