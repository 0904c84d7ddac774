/*
 * Converts a bound Rect into a new Rect: its top-left corner goes through the main window's
 * TranslatePoint, and all four values are narrowed to float precision. ConvertBack returns null,
 * so only the forward direction carries data.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Converters
{
    internal class ValueConverter :System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing needs a boxed Rect, and any other value throws.
            var rect = (Rect) value;
            var point = new Point(rect.X, rect.Y);

            var window = Window.GetWindow(Application.Current.MainWindow);
            var parentPoint = window.TranslatePoint(point, window);
            // convert to float values (needed for chromium/cef)
            return new Rect((float)parentPoint.X, (float)parentPoint.Y, (float)rect.Width, (float)rect.Height);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
