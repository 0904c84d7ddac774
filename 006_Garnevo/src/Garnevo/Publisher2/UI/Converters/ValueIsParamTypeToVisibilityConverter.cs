/*
 * Gives Visible when the bound value's runtime type is exactly the Type passed as parameter and
 * Collapsed otherwise, with IsReversed inverting the test.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Converters
{
    using Visibility = System.Windows.Visibility;
    class ValueIsParamTypeToVisibilityConverter : IValueConverter
    {
        private bool _isReversed;
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value yields UnsetValue whether reversed or not, so the binding uses its
            // fallback or the property default.
            if (value == null) return DependencyProperty.UnsetValue;
            
            // Exact type match only: an instance of a subclass of the parameter type does not
            // count, and a parameter that is not a Type throws at the cast.
            bool tmp = value.GetType() == (Type)parameter;
                
            if (IsReversed)
                tmp = !tmp;
                
            return tmp?
                Visibility.Visible :
                Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Not supported
			return DependencyProperty.UnsetValue;
        }

        public bool IsReversed
        {
            private get { return _isReversed; }
            set { _isReversed = value; }
        }
    }
}
