using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace PathConverters
{
    /// <summary>
    /// Converts a stored settings path (a page source's file path, the user template path); the
    /// path is kept as it is written.
    /// </summary>
    internal class SettingsConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            return (string)actualValue;
        }

        public object ConvertFromString(string serializedValue)
        {
            return serializedValue;
        }
    }
}
