/*
 * Writes a RectangleF as Left;Top;Width;Height using DefaultTuning's comma decimal separator, and
 * reads the four values back in that order. For example, a 0.5 by 1 rectangle at (1, 2) becomes
 * "1;2;0,5;1".
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using TreeSerializationBase;

    public class RectangleFFieldValueConverter : IFieldValueConverter
    {
        private const string Separator = ";";

        private static readonly NumberFormatInfo NumberParsingInfo = DefaultTuning.NumberParsingInfo;

        public string ConvertToString(object actualValue)
        {
            var value = (RectangleF)actualValue;

            return string.Format("{0}{4}{1}{4}{2}{4}{3}", value.Left.ToString(NumberParsingInfo), value.Top.ToString(NumberParsingInfo), value.Width.ToString(NumberParsingInfo), value.Height.ToString(NumberParsingInfo), Separator);
        }

        public object ConvertFromString(string serializedValue)
        {
            if (string.IsNullOrEmpty(serializedValue)) return null;

            string[] parts = serializedValue.Split(new[] { Separator }, StringSplitOptions.None);
            // Empty text or a part count other than four yields null. A non-numeric part still
            // throws from float.Parse.
            if (parts.Length != 4) return null;

            return new RectangleF(float.Parse(parts[0], NumberParsingInfo), float.Parse(parts[1], NumberParsingInfo), float.Parse(parts[2], NumberParsingInfo), float.Parse(parts[3], NumberParsingInfo));
        }
    }
}
