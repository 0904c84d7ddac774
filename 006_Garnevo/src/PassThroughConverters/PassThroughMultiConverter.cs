using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace PassThroughConverters
{
	internal class PassThroughMultiConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// True only if at least one bool is present and the last value is the boolean true; a
			// non-bool last value yields false.
			return (from p in values.OfType<bool>()
                select p).Any<bool>() && values[values.Length - 1] is bool && (bool)values[values.Length - 1];
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
