using System;
using System.Windows;
using Garnevo.Publisher2.BusinessRules.DevicePreview;

namespace Garnevo.Publisher2.BusinessRules.ApplicationSettings
{
    /// <summary>
    /// The settings the program keeps while it runs: the device preview window's, and those of the
    /// display it shows on.
    /// </summary>
    internal static class ApplicationSettingsManager
    {
        private static readonly DevicePreviewWindow devicePreviewWindow = new DevicePreviewWindow();
        private static readonly DisplaySettings displaySettings = new DisplaySettings();

        public static DevicePreviewWindow DevicePreviewWindow
        {
            get { return devicePreviewWindow; }
        }

        public static DisplaySettings DisplaySettings
        {
            get { return displaySettings; }
        }
    }

    /// <summary>
    /// The primary display, in points (1/72 inch).
    /// </summary>
    internal class DisplaySettings
    {
        /// <summary>
        /// WPF measures in device-independent pixels of 1/96 inch.
        /// </summary>
        private const double PixelsPerInch = 96;
        private const double PointsPerInch = 72;

        public DisplaySize DisplaySizeInPoints
        {
            get
            {
                return new DisplaySize(SystemParameters.PrimaryScreenWidth * PointsPerInch / PixelsPerInch,
                                       SystemParameters.PrimaryScreenHeight * PointsPerInch / PixelsPerInch);
            }
        }

        public double DisplaySizePixelsPerPoint
        {
            get { return PixelsPerInch / PointsPerInch; }
        }
    }

    internal class DisplaySize
    {
        public DisplaySize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; private set; }

        public double Height { get; private set; }

        /// <summary>
        /// The largest whole factor by which a page of the given size, in points, still fits on the
        /// display; at least 1.
        /// </summary>
        public int GetScaleFactorRelativeTo(double width, double height)
        {
            if (width <= 0 || height <= 0)
                return 1;
            return Math.Max(1, (int)Math.Min(Width / width, Height / height));
        }

        public override string ToString()
        {
            return string.Format("{0:0.##} x {1:0.##} pt", Width, Height);
        }
    }
}
