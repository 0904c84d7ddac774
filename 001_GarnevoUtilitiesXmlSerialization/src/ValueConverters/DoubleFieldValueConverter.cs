/*
 * Writes and reads double with DefaultTuning's comma decimal separator. double.MinValue and
 * double.MaxValue are written as fixed marker strings instead of numbers.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System.Globalization;
    using TreeSerializationBase;

    public class DoubleFieldValueConverter : IFieldValueConverter
    {
        private const string MinValueStub = "(min value)";
        private const string MaxValueStub = "(max value)";

        private static readonly NumberFormatInfo NumberParsingInfo = DefaultTuning.NumberParsingInfo;

        public string ConvertToString(object actualValue)
        {
            var boxed = actualValue != null ? (double)actualValue : 0d;

            // The two extremes map to markers and are matched by exact string comparison on the
            // way back, so they round-trip independent of number formatting. Null is written as
            // "0".
            if (boxed == double.MinValue) return MinValueStub;
            else if (boxed == double.MaxValue) return MaxValueStub;
            return boxed.ToString(NumberParsingInfo);
        }

        public object ConvertFromString(string serializedValue)
        {
            if (serializedValue == MinValueStub) return double.MinValue;
            else if (serializedValue == MaxValueStub) return double.MaxValue;
            return double.Parse(serializedValue, NumberParsingInfo);
        }
    }
}
