/*
 * Stores a byte array as Base64 text and decodes it back.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using TreeSerializationBase;

    class ByteArrayFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            if (actualValue == null) return string.Empty;

            var bytes = (byte[])actualValue;
            return Convert.ToBase64String(bytes);
        }

        public object ConvertFromString(string serializedValue)
        {
            // Null, empty or whitespace-only text gives null rather than an empty array. Since an
            // empty array serializes to an empty string, it reads back as null.
            if (string.IsNullOrWhiteSpace(serializedValue)) return null;

            var bytes = Convert.FromBase64String(serializedValue);
            return bytes;
        }
    }
}
