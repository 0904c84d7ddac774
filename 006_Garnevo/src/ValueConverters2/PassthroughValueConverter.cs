/*
 * Implements IValueConverter for WPF bindings; Convert and ConvertBack both return null whatever
 * value, target type, parameter or culture is passed.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ValueConverters2
{
    public class PassthroughValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
