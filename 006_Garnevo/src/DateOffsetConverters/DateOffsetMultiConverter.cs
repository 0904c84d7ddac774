using System;
using System.Globalization;
using System.Windows.Data;

namespace DateOffsetConverters
{
	public class DateOffsetMultiConverter : IMultiValueConverter
	{
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0], unless it is a plain number, is read as a TimeSpan and added; otherwise it is read as
            // invariant-culture milliseconds and subtracted instead, so "500" moves the date 500
            // ms earlier. values[1] must be a DateTime.
            return !double.TryParse(values[0].ToString(), NumberStyles.Float | NumberStyles.AllowThousands, NumberFormatInfo.InvariantInfo, out _)
                && TimeSpan.TryParse(values[0].ToString(), out var offset)
                ? ((DateTime)values[1]).Add(offset)
                : ((DateTime)values[1]).Subtract(TimeSpan.FromMilliseconds(double.Parse(values[0].ToString(), NumberFormatInfo.InvariantInfo)));
        }

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
