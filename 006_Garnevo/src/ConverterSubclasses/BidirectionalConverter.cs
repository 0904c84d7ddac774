/*
 * Overrides both directions of the base converter: the forward step returns true for every input,
 * and the reverse step unboxes the incoming value as an int.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ConverterSubclasses {
    internal class BidirectionalConverter : ValueConversion.ValueConverterBase {
        protected override bool convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return true;
        }
        protected override object convertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return (int) value;
        }
    }
}
