/*
 * Stores a color property as the signed decimal form of its 32-bit ARGB value. Default values are
 * instead read as hexadecimal ARGB text, so the two text formats differ.
 */
using System.Drawing;
using System.Globalization;
using Properties.Typed;

namespace ColorSerialization
{
	internal class ColorSerializer : TypedProperty<Color>
    {
#region ######################################## Custom Properties ########################################

        private bool _useAlphaChannel;
        public bool UseAlphaChannel
        {
            get { return _useAlphaChannel; }
            private set { _useAlphaChannel = value; }
        }

#endregion

#region ######################################## Custom API ########################################

        public override string SerializeValue()
        {
            // ToArgb puts alpha in the top byte, so opaque colors come out negative: opaque red,
            // 0xFFFF0000, is written as -65536.
            return Value.ToArgb().ToString(CultureInfo.InvariantCulture);
        }

        public override void ParseValue(string valueString)
        {
            Value = Color.FromArgb(int.Parse(valueString, CultureInfo.InvariantCulture));
        }

        protected override Color parseDefaultValue(string val)
        {
            // The hex text is parsed as uint so values with alpha above 7F still fit, then
            // reinterpreted bit for bit: "FF0000FF" gives 4278190335, which unchecked becomes
            // -16776961, opaque blue.
            return Color.FromArgb(unchecked((int)uint.Parse(val, NumberStyles.HexNumber)));
        }

#endregion
	}
}
