/*
 * Binding converter that yields true when the bound value, read as an integer, is greater than the
 * integer given as the converter parameter; it converts one way only.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Converters
{
    public class GreaterThanParameterConverter : IValueConverter
    {
        #region IValueConverter members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Both sides go through ToString and int.Parse, so a null or non-integer value or
            // parameter throws; value 5 with parameter "3" gives true.
            int val = int.Parse(value.ToString());

           // do conversion here                        
            int test = int.Parse(parameter.ToString());
            return val > test;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            //currently "ConvertBack"s are not supported.
            throw new NotSupportedException();
        }

        #endregion
    }
}
