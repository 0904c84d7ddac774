/*
 * Holds the display state of one device thumbnail in a gallery: its device kind, size and
 * orientation, the bitmap with its own width and height, and visual settings such as opacity,
 * scale, angle and caption.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using App.Devices;
using Microsoft.Practices.EnterpriseLibrary.Logging;

#endregion

namespace Thumbnails.Gallery {
	internal class ThumbnailItem
	{
		public DeviceKind Type { get; set; }

		public int Height { get; set; }

		public int Width { get; set; }

		public System.Windows.Controls.Orientation Orientation { get; set; }

		public System.Windows.Media.Imaging.BitmapImage Image { get; set; }

		public int ImageWidth { get; set; }

		public int ImageHeight { get; set; }

		public double Opacity { get; set; }

		public double Scale { get; set; }

		/// <summary>
		/// Get-only, so Angle can be set only in a constructor or initializer and stays fixed
		/// afterwards; Caption below follows the same rule.
		/// </summary>
		public int Angle { get; }

		public string Caption { get; }

		public void Reset()
		{
		}

		// The device's screen size in points (the mobile version preview scales it to the display).
		public double WidthInPoints { get; set; }

		public double HeightInPoints { get; set; }
	}
}
