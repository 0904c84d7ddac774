using System;

using System.Windows;
using System.Windows.Data;
using WinFormsColor = System.Drawing.Color;
using System.Windows.Media;
using System.Globalization;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker.Converters
{
    /// <summary>
    /// No access modifier is given, so the class is internal. XAML in this assembly can still use
    /// it as a resource. A Windows Forms colour (or none) to the WPF colour, and back.
    /// </summary>
    class WinFormsColorToWPFColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is WinFormsColor))
                return null;
            var color = (WinFormsColor)value;
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Color))
                return null;
            var color = (Color)value;
            return WinFormsColor.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
