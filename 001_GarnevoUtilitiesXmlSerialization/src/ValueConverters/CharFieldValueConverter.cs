/*
 * Writes a char as a one-character string, with null becoming '\0'. It reads back with char.Parse,
 * which needs exactly one character.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using TreeSerializationBase;

    public class CharFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            return (actualValue != null ? (char)actualValue : '\0').ToString();
        }

        public object ConvertFromString(string serializedValue)
        {
            return char.Parse(serializedValue);
        }
    }
}
