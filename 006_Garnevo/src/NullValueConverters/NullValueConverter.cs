/*
 * Maps a bool input to a bool or null, using keywords found in the string parameter. Non-bool
 * input gives null, and the parameter must be a string or null. "RevertValue" negates the input.
 * "InvertRevertValue" passes the input through. "AlternateImage" consults NotExists.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace NullValueConverters
{
	public partial class NullValueConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
            if (value is bool)
            {
                bool flag = (bool)value;
                string text = ((parameter == null) ? string.Empty : ((string)parameter));
                // Contains is a substring test, so "InvertRevertValue" also matches "RevertValue"
                // here.
                if (!text.Contains("RevertValue"))
                {
                    if (!flag)
                    {
                        // Example: with input false and a null parameter, a bool targetType gets
                        // true and any other targetType gets null.
                        if (!text.Contains("AlternateImage") || this.NotExists(text, flag))
                        {
                            if (targetType == typeof(bool))
                            {
                                return true;
                            }
                            return null;
                        }
                    }
                    else if (text.Contains("AlternateImage") && this.NotExists(text, flag))
                    {
                        if (targetType == typeof(bool))
                        {
                            return false;
                        }
                        return null;
                    }
                }
                else if (text.Contains("InvertRevertValue"))
                {
                    // "InvertRevertValue" cancels the negation that its embedded "RevertValue"
                    // would otherwise apply.
                    return flag;
                }
                // This is reached when no keyword branch returned. For example, false with
                // "AlternateImage" and NotExists false returns false, while "RevertValue" alone
                // returns the negated input.
                if (!text.Contains("RevertValue"))
                {
                    return flag;
                }
                return !flag;
            }
            return null;
        }

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
