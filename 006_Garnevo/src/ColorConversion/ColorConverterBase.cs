/*
 * Converts between Color values and text through one shared ColorConverter, formatting and parsing
 * with the invariant culture so results do not depend on the user's locale.
 */
using System.Drawing;
using System.Globalization;

namespace ColorConversion
{
    public class ColorConverterBase
    {
        /// <summary>
        /// Created on first use by the Converter getter and shared by every instance.
        /// </summary>
        private static ColorConverter converter;
        private static CultureInfo culture;

        public ColorConverterBase()
        {
        }

        private static ColorConverter Converter
        {
            get { return converter ?? (converter = new ColorConverter()); }
        }

        private static CultureInfo Culture
        {
            get { return culture ?? (culture = CultureInfo.InvariantCulture); }
        }

        public string ColorToString(Color color)
        {
            return Converter.ConvertToString(null, Culture, color);
        }

        public Color StringToColor(string value)
        {
            return (Color)Converter.ConvertFromString(null, Culture, value);
        }
    }
}
