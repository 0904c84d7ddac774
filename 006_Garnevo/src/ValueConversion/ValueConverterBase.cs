using System;
using System.Globalization;
using System.Windows.Data;

namespace ValueConversion
{
    /// <summary>
    /// A binding converter whose forward result is the boolean a subclass computes from the bound
    /// value; a subclass that writes back overrides convertBack.
    /// </summary>
    internal abstract class ValueConverterBase : IValueConverter
    {
        protected abstract bool convert(object value, Type targetType, object parameter, CultureInfo culture);

        protected virtual object convertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return convert(value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return convertBack(value, targetType, parameter, culture);
        }
    }
}
