/*
 * Extends the WPF Image control with an int FrameIndex and a Uri SourceUri dependency property,
 * each exposed through a CLR property that reads and writes the property system with GetValue and
 * SetValue. The static constructor registers both before any instance exists. Instance fields hold
 * a GifBitmapDecoder, an Int32Animation and an initialization flag.
 */
namespace AnimatedImages
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Imaging;

    internal class AnimatedGifImage : System.Windows.Controls.Image
    {
        public static readonly DependencyProperty FrameIndexProperty;
        public static readonly DependencyProperty SourceUriProperty;
        private GifBitmapDecoder decoder;
        private System.Windows.Media.Animation.Int32Animation frameAnimation;
        private bool isInitialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AnimatedGifImage()
        {
            // FrameIndex defaults to 0, and the property system calls OnFrameIndexChanged whenever
            // its effective value changes, whether that change comes from the setter, a binding or
            // an animation.
            FrameIndexProperty = DependencyProperty.Register("FrameIndex", typeof(int), typeof(AnimatedGifImage), new UIPropertyMetadata(0, OnFrameIndexChanged));
            // SourceUri is registered with no metadata, so it reads null until set and raises no
            // change callback.
            SourceUriProperty = DependencyProperty.Register("SourceUri", typeof(Uri), typeof(AnimatedGifImage));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnFrameIndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
        }

        public int FrameIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The unboxing cast holds because registration fixes the property type as int with
                // an int default.
                return (int) this.GetValue(FrameIndexProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetValue(FrameIndexProperty, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnInitialized(EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRender(DrawingContext drawingContext)
        {
        }

        public Uri SourceUri
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Uri) this.GetValue(SourceUriProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetValue(SourceUriProperty, value);
            }
        }
    }
}
