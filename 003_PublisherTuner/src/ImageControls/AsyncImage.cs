/*
 * An Image control that decodes a picture from a file path on a thread-pool thread, so the UI
 * thread does not block. Both a change of ImageSource and the Loaded event call BeginLoad.
 * BeginLoad bumps loadVersion and queues LoadBitmap, then hands the result back to the dispatcher.
 * There only the newest request's bitmap reaches ApplyBitmap, and older ones are disposed.
 * ApplyBitmap turns the GDI+ bitmap into a frozen WPF source and frees the native handle.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Image = System.Windows.Controls.Image;

namespace ImageControls
{
	public class AsyncImage : Image
	{
		public static readonly DependencyProperty ImageSourceProperty;

		/// <summary>
		/// Counts load requests and is touched only on the UI thread. Example: path changes give
		/// versions 1 and 2, so when load 1 finishes, 1 != 2 and its bitmap is dropped.
		/// </summary>
		private int loadVersion;

		static AsyncImage()
		{
			ImageSourceProperty = DependencyProperty.Register(Support.NativeBridge.DecryptString(2900), typeof(string), typeof(AsyncImage), new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnImageSourceChanged)));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AsyncImage), new FrameworkPropertyMetadata(typeof(AsyncImage)));
		}

		public AsyncImage()
		{
			Initialize();
		}

		public string ImageSource
		{
			get { return (string)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		private static void OnImageSourceChanged(object e, DependencyPropertyChangedEventArgs i)
		{
			var image = (AsyncImage)e;

			image.BeginLoad(null, null);
		}

		/// <summary>
		/// Returns null for an empty path, a missing file, or I/O, access or format errors, so
		/// ApplyBitmap clears Source instead of throwing on a worker thread. Copying into a new
		/// Bitmap detaches the result from the stream that the using block closes.
		/// </summary>
		private static Bitmap LoadBitmap(object e)
		{
			var path = e as string;
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return null;
			}

			try
			{
				using (var stream = File.OpenRead(path))
				using (var image = System.Drawing.Image.FromStream(stream))
				{
					return new Bitmap(image);
				}
			}
			catch (IOException)
			{
				return null;
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		private void ApplyBitmap(Bitmap e)
		{
			if (e == null)
			{
				Source = null;
				return;
			}

			// GetHbitmap makes a native GDI handle, and the finally block frees it with
			// DeleteObject even if the conversion throws.
			var bitmap = e.GetHbitmap();
			try
			{
				var source = Imaging.CreateBitmapSourceFromHBitmap(bitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
				source.Freeze();
				Source = source;
			}
			finally
			{
				DeleteObject(bitmap);
				e.Dispose();
			}
		}

		private void BeginLoad(object sender, EventArgs args)
		{
			// The path is read here on the UI thread because the dependency property cannot be
			// read from the worker.
			var path = ImageSource;
			var version = ++loadVersion;

			ThreadPool.QueueUserWorkItem(_ =>
			{
				var bitmap = LoadBitmap(path);
				Dispatcher.BeginInvoke(DispatcherPriority.Input, (Action)(() =>
				{
					if (version != loadVersion)
					{
						if (bitmap != null)
						{
							bitmap.Dispose();
						}
						return;
					}

					ApplyBitmap(bitmap);
				}));
			});
		}

		private void Initialize()
		{
			Loaded += BeginLoad;
		}

		[DllImport("gdi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool DeleteObject(IntPtr hObject);
	}
}
