/*
 * Turns a brush, a Color or color text into an "#AARRGGBB" string for WPF bindings. ConvertBack
 * always returns null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker.Converters;
public class ColorToHexConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		Color color;
		if (value is SolidColorBrush)
		{
			color = ((SolidColorBrush)value).Color;
		}
		else if (value is Color)
		{
			color = (Color)value;
		}
		else
		{
			// Any other value goes through ToString and ColorConverter. Null, empty or unparsable
			// text returns null instead of throwing; for example, "Red" becomes "#FFFF0000".
			string text = value?.ToString();
			if (String.IsNullOrEmpty(text))
			{
				return null;
			}
			try
			{
				color = (Color)ColorConverter.ConvertFromString(text);
			}
			catch (FormatException)
			{
				return null;
			}
		}
		// Alpha comes first, and each channel is written as two uppercase hex digits, so 10
		// becomes "0A".
		return String.Format(culture, "#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		return null;
	}
}
