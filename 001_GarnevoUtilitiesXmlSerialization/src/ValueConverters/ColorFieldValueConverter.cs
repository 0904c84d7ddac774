/*
 * Writes a Color as '#' followed by hex byte pairs taken from its ARGB value, and parses that hex
 * text back into a Color. UseAlpha decides whether the alpha pair is written.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System.Globalization;
    using System.Text;
    using TreeSerializationBase;

    class ColorFieldValueConverter : IFieldValueConverter
    {
        private const string SERIALIZED_VALUE_PREFIX = "#";

        public virtual bool UseAlpha { get { return true; } }

        public string ConvertToString(object actualValue)
        {
            var color = (System.Drawing.Color)actualValue;
            byte[] array = System.BitConverter.GetBytes(color.ToArgb());

            var result = new StringBuilder(SERIALIZED_VALUE_PREFIX);

            // On little-endian hosts BitConverter gives bytes least significant first, so walking
            // down from index 3 writes A, R, G, B, e.g. "#FF0080C0". Starting at 2 skips alpha and
            // gives "#0080C0".
            int startingIndex = array.Length - (UseAlpha ? 1 : 2);
            for (int i = startingIndex; i >= 0; i--)
                result.Append(System.BitConverter.ToString(array, i, 1));

            return result.ToString();
        }

        public object ConvertFromString(string serializedValue)
        {
            // Every '#' is removed and the rest is parsed as one hex integer. Its bytes pass
            // unchanged through BitConverter into Color.FromArgb.
            int argb = int.Parse(serializedValue.Replace(SERIALIZED_VALUE_PREFIX, string.Empty),
                System.Globalization.NumberStyles.HexNumber);

            byte[] bytes = System.BitConverter.GetBytes(argb);
            return System.Drawing.Color.FromArgb(System.BitConverter.ToInt32(bytes, 0));
        }
    }
}
