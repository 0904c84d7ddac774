/*
 * Writes and reads decimal with DefaultTuning's comma separator, so 2.5m becomes "2,5", and null
 * is written as "0". decimal.Parse throws on null input.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System.Globalization;
    using TreeSerializationBase;

    class DecimalFieldValueConverter : IFieldValueConverter
    {
        private static readonly NumberFormatInfo NumberParsingInfo = DefaultTuning.NumberParsingInfo;

        public string ConvertToString(object actualValue)
        {
            return ((decimal)(actualValue ?? 0m)).ToString(NumberParsingInfo);
        }

        public object ConvertFromString(string serializedValue)
        {
            return decimal.Parse(serializedValue, NumberParsingInfo);
        }
    }
}
