/*
 * Overrides the base convert step to return true whatever value, target type, parameter or culture
 * it receives.
 */
using System;
using System.Windows.Data;

namespace ConverterOverrides {
    internal class BooleanConverter : ValueConversion.ValueConverterBase {
        protected override bool convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return true;
        }
    }
}
