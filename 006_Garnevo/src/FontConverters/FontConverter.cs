/*
 * Unboxes values without converting them: forward expects a boxed FontStyle and backward a boxed
 * double, and any other type throws InvalidCastException.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace FontConverters {
    public class FontConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (FontStyle) value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (double) value;
        }
    }
}
