/*
 * Writes a bool as "True" or "False", treating null as false. Reading uses bool.Parse, which
 * throws on null or other text.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using TreeSerializationBase;

    public class BoolFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            return (actualValue != null ? (bool)actualValue : false).ToString();
        }

        public object ConvertFromString(string serializedValue)
        {
            return bool.Parse(serializedValue);
        }
    }
}
