/*
 * Combines several bound values into one flag that is true when any of them is a boxed true.
 * IsReversed can invert that flag, and ToVisibility maps it to Visible or Collapsed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace StateConverters {
    public class FlagMultiValueConverter : IMultiValueConverter {
        private bool forceResult = false;
        private bool visibleWhenFalse = false;
        private bool visibleWhenTrue = true;

        public bool IsReversed { get; set; }
        public bool ToVisibility { get; set; }
        public bool ToBoolean { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A null array and non-bool entries count as false, for example
            // DependencyProperty.UnsetValue; {false, true} gives true.
            bool anySet = values != null && values.Any(value => value is bool && (bool) value);
            return this.ToResult((this.forceResult) || (anySet));
        }

        private object ToResult(bool result) {
            bool value = this.IsReversed ? !result : result;
            if (this.ToVisibility) {
                // With the default fields, true maps to Visible and false to Collapsed, after
                // IsReversed has flipped the flag.
                return ((value) ? this.visibleWhenTrue : this.visibleWhenFalse) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            return value;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            // Returns one Binding.DoNothing per target type so no source is updated; a null array
            // yields an empty result.
            return (targetTypes ?? new Type[0]).Select(type => Binding.DoNothing).ToArray();
        }
    }
}
