/*
 * Gives Visible when the bound value equals the converter parameter and FalseVisibility, Collapsed
 * unless set, otherwise; IsReversed inverts the test.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Converters
{
	using Visibility = System.Windows.Visibility;
	public class ValueAndParamEqualityToVisibilityConverter : IValueConverter
	{
		private bool _isReversed;
		private Visibility _falseVisibility;

		public bool IsReversed
		{
			get { return _isReversed; }
			set { _isReversed = value; }
		}

		public Visibility FalseVisibility
		{
			get { return _falseVisibility; }
			set { _falseVisibility = value; }
		}

		public ValueAndParamEqualityToVisibilityConverter()
		{
			FalseVisibility = Visibility.Collapsed;
		}

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Equals runs on the value's own type, so an int or enum value against a string
            // parameter from XAML is unequal, and a null value throws.
            bool tmp = value.Equals(parameter);

            if (IsReversed)
                tmp = !tmp;

            return tmp ?
                Visibility.Visible :
                FalseVisibility;
        }

        /// <summary>
        /// Whatever visibility comes back, the parameter itself is returned as the new source
        /// value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Not supported
            return parameter;
        }	}
}
