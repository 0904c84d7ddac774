/*
 * Writes a ushort with its default ToString, null becoming "0". It parses back with ushort.Parse,
 * which throws on text outside 0 to 65535 or non-numeric text.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using TreeSerializationBase;

    class UshortFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            return ((ushort?)actualValue ?? default(ushort)).ToString();
        }

        public object ConvertFromString(string serializedValue)
        {
            return ushort.Parse(serializedValue);
        }
    }
}
