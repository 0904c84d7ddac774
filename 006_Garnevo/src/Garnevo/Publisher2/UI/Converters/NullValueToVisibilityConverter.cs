/*
 * Maps whether a bound value is null to a Visibility: null gives NullVisibility, Collapsed unless
 * set, and any other value gives Visible; IsReversed swaps the two cases.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Garnevo.Publisher2.UI.Converters
{
	using Visibility = System.Windows.Visibility;
	public class NullValueToVisibilityConverter : IValueConverter
	{
		private bool _isReversed;
		private Visibility _nullVisibility;

		public bool IsReversed
		{
			get { return _isReversed; }
			set { _isReversed = value; }
		}

		public Visibility NullVisibility
		{
			get { return _nullVisibility; }
			set { _nullVisibility = value; }
		}

		public NullValueToVisibilityConverter()
		{
			// Setting the default in the constructor still lets XAML override NullVisibility,
			// since XAML assigns properties after construction.
			NullVisibility = Visibility.Collapsed;
		}

		public object Convert(object value,
						Type targetType,
						object parameter,
						CultureInfo culture)
		{
		    bool isValueNull = value == null;

            // The test is flipped before the choice, so reversed with a non-null value gives
            // NullVisibility and with null gives Visible.
            if (IsReversed)
			    isValueNull = !isValueNull;

		    return isValueNull
		        ? NullVisibility
		        : Visibility.Visible; 
		}

		public object ConvertBack(object value,
								Type targetType,
								object parameter,
								CultureInfo culture)
		{
			//currently "ConvertBack"s are not supported.
			throw new NotSupportedException();
		}
	}
}
