/*
 * Writes DateTime values with the invariant culture, null becoming DateTime.MinValue. Parsing
 * tries the invariant culture first.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using System.Globalization;
    using TreeSerializationBase;

    public class DateTimeFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            var dt = (DateTime)(actualValue ?? default(DateTime));
            return dt.ToString(CultureInfo.InvariantCulture);
        }

        public object ConvertFromString(string serializedValue)
        {
            try
            {
                return DateTime.Parse(serializedValue, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return DateTime.Parse(serializedValue);
            }
        }
    }
}
