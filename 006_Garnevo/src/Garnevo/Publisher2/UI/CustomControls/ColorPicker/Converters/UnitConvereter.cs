/*
 * Implements a WPF IValueConverter whose Convert and ConvertBack both return null for any value,
 * target type, parameter or culture, so it supplies null in both directions of a binding.
 */
using System;

using System.Windows;
using System.Windows.Data;
using System.Resources;
using System.Globalization;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker.Converters
{
    public class UnitConvereter : IValueConverter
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
