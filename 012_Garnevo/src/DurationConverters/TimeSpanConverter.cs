/*
 * Converts TimeSpan values to and from text: null becomes null, null or empty text becomes null,
 * and parsing uses the invariant culture.
 */
using System;
using System.Globalization;
using Converters;

namespace DurationConverters
{
	public class TimeSpanConverter : IValueConverter
	{
		public string ConvertToString(object value)
		{
			if (value == null)
			{
				return null;
			}
			return ((TimeSpan)value).ToString();
		}

		public object ConvertFromString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
		}
	}
}
