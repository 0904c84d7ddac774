/*
 * Extends the WPF Image control with a string-typed ImageSource dependency property, unlike
 * Image.Source, which takes an ImageSource object. Changes to that property are routed to a static
 * callback. The default style key is overridden so the control looks up a style keyed to its own
 * type instead of Image's.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ImageControls
{
    public class CachedImage : Image
    {
        public string ImageSource
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Assigned once in the static constructor, which is why it is readonly but has no
        /// initializer.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty;

        static CachedImage()
        {
            // Without this override the control would reuse Image's default style, and a theme
            // style keyed to CachedImage would never apply.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CachedImage),
                new FrameworkPropertyMetadata(typeof (CachedImage)));
            // The property is registered under the name "ImageSource", matching the CLR wrapper,
            // so bindings and styles use that name.
            ImageSourceProperty =
                DependencyProperty.Register("ImageSource", typeof(string),
                    typeof (CachedImage), new FrameworkPropertyMetadata((string) null, CachedImage.OnImageSourceChanged));
        }
        private App.Imaging.IImageFactory _configurationService;
        private int _currentImageIndex;
        private System.Drawing.Bitmap _highResolutionImageToDisplay;
        private BitmapSource[] _imagesComponents;

        public CachedImage()
        {
        }

        /// <summary>
        /// WPF calls this only when the effective value of ImageSourceProperty changes; the
        /// instance arrives as the DependencyObject and the old and new strings arrive in the event
        /// args.
        /// </summary>
        static void OnImageSourceChanged(DependencyObject a, DependencyPropertyChangedEventArgs b)
        {
        }

        static System.Drawing.Bitmap LoadBitmap(string a)
        {
            return null;
        }

        void OnLoaded(object a, RoutedEventArgs b)
        {
        }

        void OnUnloaded(object a, RoutedEventArgs b)
        {
        }

        void DisplayBitmap(System.Drawing.Bitmap a)
        {
        }

        void OnTick(object a, EventArgs b)
        {
        }

        void ShowNextImage()
        {
        }
    }
}
