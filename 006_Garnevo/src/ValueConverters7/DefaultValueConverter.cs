/*
 * Reports whether a bound value is present: convert yields true for any non-null value and false
 * for null, and the reverse direction never writes back to the source.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using ValueConversion;

namespace ValueConverters7
{
    internal class DefaultValueConverter : ValueConverterBase
    {
        public DefaultValueConverter()
        {
        }

        protected override bool convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        protected override object convertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
