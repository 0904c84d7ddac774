/*
 * Passes values through as text: ToString outward, the text itself inward. Null and empty text
 * become null.
 */
using Converters;

namespace IndexedConverters
{
	internal class IndexedAccessConverter : IValueConverter
	{
		public string ConvertToString(object value)
		{
			if (value == null)
			{
				return null;
			}
			return value.ToString();
		}

		public object ConvertFromString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}
	}
}
