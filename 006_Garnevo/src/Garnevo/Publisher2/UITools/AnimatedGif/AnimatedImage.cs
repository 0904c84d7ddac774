/*
 * Image control that plays a GIF named by a resource URI in ImageSource. The GIF is decoded with
 * GDI+ into an array of WPF bitmaps, one per frame. For more than one frame, System.Drawing's
 * ImageAnimator raises OnTick at the GIF's frame timing, and each tick is marshalled to the
 * dispatcher, where AnimateImage shows the next frame and wraps the index around the array.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Interop;
using System.Windows.Threading;


namespace Garnevo.Publisher2.UITools.AnimatedGif
{
	public partial class AnimatedImage : System.Windows.Controls.Image
	{
		BitmapSource[] _bitmapSources;
		/// <summary>
		/// Index of the next frame to show; AnimateImage wraps it so it stays between 0 and the
		/// frame count minus one.
		/// </summary>
		int _imgIndex;
		/// <summary>
		/// Kept in a field because ImageAnimator animates this bitmap and keeps raising OnTick for
		/// it.
		/// </summary>
		Bitmap _decoder;

		public static readonly DependencyProperty ImageSourceProperty =
			DependencyProperty.Register(
				"ImageSource",
				typeof(string),
				typeof(AnimatedImage),
				new PropertyMetadata(null,
					new PropertyChangedCallback((sender, e) => (sender as AnimatedImage).OnImageSourcePropertyChanged(e))));

		static AnimatedImage()
		{
			// Makes the control look up a default style keyed by its own type instead of by Image.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AnimatedImage), new FrameworkPropertyMetadata(typeof(AnimatedImage)));
		}

		public string ImageSource
		{
			get { return (string)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

	    private static Bitmap DecodeGif(string imageSource)

	    {
	        // The string is parsed as an absolute URI, so a relative path throws here.
	        var resInfo = Application.GetResourceStream(new Uri(imageSource));
			return new Bitmap(resInfo.Stream);
	    }

        void OnTick(object sender, EventArgs e)
	    {
	        // ImageAnimator raises ticks from its own thread, so the frame change runs
	        // synchronously on the UI dispatcher at Render priority.
	        Dispatcher.Invoke(DispatcherPriority.Render, new VoidDelegate(AnimateImage));
		}

        private void AnimateImage()
        {
	        // Post-increment then modulo: with 3 frames the index runs 0, 1, 2, and after frame 2
	        // is shown it becomes 3 % 3 = 0.
	        Source = _bitmapSources[_imgIndex++];
	        _imgIndex %= _bitmapSources.Length;

	        System.GC.Collect();
	    }

		private delegate void VoidDelegate();

		// A new ImageSource is decoded into its frames; the first is shown at once and the
		// animator's frame ticks show the others in turn.
		private void OnImageSourcePropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			var imageSource = e.NewValue as string;
			// Null or empty keeps the previous frames and any running animation.
			if (string.IsNullOrEmpty(imageSource)) return;
			_decoder = DecodeGif(imageSource);
			// Frames are counted along the bitmap's first frame dimension, which for a GIF is
			// time.
			var dimension = new FrameDimension(_decoder.FrameDimensionsList[0]);
			int frameCount = _decoder.GetFrameCount(dimension);
			_bitmapSources = new BitmapSource[frameCount];
			for (int i = 0; i < frameCount; i++)
			{
				_decoder.SelectActiveFrame(dimension, i);
				IntPtr hBitmap = _decoder.GetHbitmap();
				// Each frame is copied into a WPF bitmap from a GDI handle; DeleteObject then
				// frees that handle, which GetHbitmap leaves to the caller.
				_bitmapSources[i] = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
				DeleteObject(hBitmap);
			}
			_imgIndex = 0;
			Source = _bitmapSources[0];
			// A single-frame image is shown as a still and is never handed to the animator.
			if (frameCount > 1) ImageAnimator.Animate(_decoder, OnTick);
		}

		[System.Runtime.InteropServices.DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);
	}
}
