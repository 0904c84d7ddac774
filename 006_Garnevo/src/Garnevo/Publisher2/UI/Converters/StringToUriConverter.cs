/*
 * Turns a bound string into an absolute Uri, giving null for non-strings, relative paths and
 * malformed text. Converting back returns the value's ToString text, and null stays null.
 */
using System;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Converters {
    public class StringToUriConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            Uri uri;
            return Uri.TryCreate(value as string, UriKind.Absolute, out uri) ? uri : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return value == null ? null : value.ToString();
        }
    }
}
