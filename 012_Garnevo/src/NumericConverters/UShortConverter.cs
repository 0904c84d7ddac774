/*
 * Converts ushort values to and from invariant-culture text. Null and empty text map to null.
 * Parsing "70000" throws OverflowException.
 */
using System.Globalization;
using Converters;

namespace NumericConverters
{
	internal class UShortConverter : IValueConverter
	{
		public string ConvertToString(object value)
		{
			if (value == null)
			{
				return null;
			}
			return ((ushort)value).ToString(CultureInfo.InvariantCulture);
		}

		public object ConvertFromString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return ushort.Parse(text, CultureInfo.InvariantCulture);
		}
	}
}
