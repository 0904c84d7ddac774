/*
 * Shows colors as text in a WPF binding and parses edited text back to a Color, using the
 * invariant-culture conversion inherited from ColorConverterBase. A separate method formats a
 * color as AARRGGBB hex with an optional suffix; the binding path itself does not use it.
 */
#region Directives
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Data;
using ColorConversion;
#endregion

namespace Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Converters
{
    public class ColorToStringConverter : ColorConverterBase, IValueConverter
    {
        #region C-tors
        public ColorToStringConverter()
        {
        }
        #endregion

        #region Public Methods
        public string ColorToString(Color color, bool isNonAlphaSpecial)
        {
            if(color == Color.Transparent)
            {
                return "n/a";
            }

            var argb = $"{color.A:X2}{color.R:X2}{color.G:X2}{color.B:X2}";

            // With the flag, a translucent color adds its alpha and an opaque named color adds its
            // name: FromArgb(128, 255, 0, 0) gives "80FF0000 (80)", and Color.Red gives "FFFF0000
            // (Red)".
            if(isNonAlphaSpecial)
            {
                if(color.A != 255)
                {
                    return $"{argb} ({color.A:X2})";
                }
                else if(color.IsNamedColor)
                {
                    return $"{argb} ({color.Name})";
                }
            }

            return argb;
        }
        #endregion // Public Methods

        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Color)
            {
                // The one-argument call resolves to the inherited ColorToString, so bound colors
                // show the ColorConverter text, not the hex form.
                return ColorToString((Color)value);
            }

            return value?.ToString();
        }

        public Color ParseColor(string value)
        {
            return StringToColor(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Color color;

            if (TryParseColor(value.ToString(), out color))
            {
                return color;
            }

            // Unparseable text leaves the bound source unchanged.
            return Binding.DoNothing;
        }

        public bool TryParseColor(string value, out Color color)
        {
            try
            {
                color = ParseColor(value);
            }
            catch (Exception)
            {
                color = Color.Empty;
                return false;
            }

            return true;
        }

        #endregion // IValueConverter Members
    }
}
