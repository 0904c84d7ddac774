/*
 * Formats any value with Convert.ToString under a shared invariant format and returns text
 * unchanged. Null and empty text become null.
 */
using System;
using Converters;
using Culture;

namespace TypeConverters2
{
	public class StringValueConverter : IValueConverter
	{
		public string ConvertToString(object value)
		{
			if (value == null)
			{
				return null;
			}
			return Convert.ToString(value, invariantFormat as IFormatProvider);
		}

		public object ConvertFromString(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			return text;
		}

		/// <summary>
		/// Read once at type initialization. If it is not an IFormatProvider, the cast gives null
		/// and formatting uses the current culture.
		/// </summary>
		private static readonly object invariantFormat = InvariantFormats.InvariantFormat;
	}
}
