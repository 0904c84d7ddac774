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
            // A null or non-Uri value is ignored, so clearing the property leaves the current
            // Source in place.
            if (image == null || !(e.NewValue is Uri)) return;
            if (image.IsLoaded)
                setSuitableFrame(image, (Uri)e.NewValue);
            else {
                RoutedEventHandler onLoaded = null;
                // Reads the property again at load time, so if the Uri is set several times before
                // loading, only the last value is applied.
                onLoaded = (s,a) => {
                    // Detaches itself first so the frame is picked on the first Loaded only, not
                    // on every reload.
                    image.Loaded -= onLoaded;
                    setSuitableFrame(image, image.GetFramedImageUri());
                };
                image.Loaded += onLoaded;
            }
        }

        private static void setSuitableFrame(Image image, Uri uri) {
            var ext = Path.GetExtension(uri.LocalPath).ToLower();
            ImageSource newImageSource = null;
            try {
                switch (ext) {
                    case ".ico":
                        var iconDecoder = createIconDecoder(uri);
                        if (iconDecoder != null && iconDecoder.Frames.Count > 0) {
                            // The frame index is the local FontSize divided by 8, rounded, minus
                            // one, then clamped to the available frames. FontSize 24 gives 3, so
                            // index 2. Without a local FontSize it is index 0. Math.Round rounds
                            // halves to even, so 20 gives 2.5, which becomes 2, so index 1.
                            int iconIndex = Math.Max(0, Math.Min((int)Math.Round(image.ReadLocalValue(Control.FontSizeProperty) is double ? (double)image.ReadLocalValue(Control.FontSizeProperty) / 8.0d : 1.0d) - 1, iconDecoder.Frames.Count - 1));
                            newImageSource = iconDecoder.Frames[iconIndex].ConvertToSupportedPixelFormat();
                        }
                        break;
                    default:
                        // Non-icon files are converted to Bgra32 so every picture shares one pixel
                        // format.
                        newImageSource = new FormatConvertedBitmap(new BitmapImage(uri), PixelFormats.Bgra32, null, 0);
                        break;
                }
                // Any decoding or conversion failure is swallowed, so the image keeps its previous
                // Source.
                if (newImageSource != null && !ReferenceEquals(image.Source, newImageSource)) image.Source = newImageSource;
            } catch {
            }
        }

        private static IconBitmapDecoder createIconDecoder(Uri uri) {
            // The cache choice follows the property's registered default, not the value set on a
            // particular image.
            var cacheOption = (bool)IsIconCacheEnabledProperty.DefaultMetadata.DefaultValue ? BitmapCacheOption.OnLoad : BitmapCacheOption.None;
            IconBitmapDecoder decoder;
            try {
                decoder = new IconBitmapDecoder(uri, BitmapCreateOptions.None, cacheOption);
                return decoder;
            } catch {

                // Returning null makes the icon case leave the Source unchanged.
                return null;
            }
        }
        #endregion  

        // Icon frames come in assorted pixel formats; they are shown in the Bgra32 the other
        // pictures use.
        private static BitmapSource ConvertToSupportedPixelFormat(this BitmapSource frame) {
            return frame.Format == PixelFormats.Bgra32 ? frame : new FormatConvertedBitmap(frame, PixelFormats.Bgra32, null, 0);
        }
    }
}
