using System;
using System.Globalization;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Converters.Base
{
    /// <summary>
    /// A one-way converter whose result is the boolean a subclass computes from the bound value.
    /// </summary>
    internal abstract class ToBooleanConverterBase : IValueConverter
    {
        protected abstract bool ConvertSingle(object value, Type targetType, object parameter, CultureInfo culture);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertSingle(value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
