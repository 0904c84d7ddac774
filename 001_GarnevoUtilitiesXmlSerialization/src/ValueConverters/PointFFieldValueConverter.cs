/*
 * Writes a PointF as X and Y separated by ';', each formatted with DefaultTuning's comma decimal
 * separator, so (1.5, 2) becomes "1,5;2".
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using TreeSerializationBase;

    public class PointFFieldValueConverter : IFieldValueConverter
    {
        private const string Separator = ";";

        private static readonly NumberFormatInfo NumberParsingInfo = DefaultTuning.NumberParsingInfo;

        public string ConvertToString(object actualValue)
        {
            var value = (PointF)actualValue;

            return string.Format("{1}{0}{2}", Separator, value.X.ToString(NumberParsingInfo), value.Y.ToString(NumberParsingInfo));
        }

        public object ConvertFromString(string serializedValue)
        {
            if (string.IsNullOrEmpty(serializedValue)) return null;

            string[] parts = serializedValue.Split(new[] { Separator }, StringSplitOptions.None);
            // Empty text, or text that does not split into exactly two parts, gives null rather
            // than a PointF. A part that is not a number still throws from float.Parse.
            if (parts.Length != 2) return null;

            return new PointF(float.Parse(parts[0], NumberParsingInfo), float.Parse(parts[1], NumberParsingInfo));
        }
    }
}
