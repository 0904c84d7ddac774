/*
 * Stores any object as Base64 text of its BinaryFormatter serialization, and restores it by
 * reversing both steps.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using TreeSerializationBase;

    public class BinaryFormatterFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            // Null becomes an empty string, which ConvertFromString turns back into null because
            // it decodes to zero bytes.
            if (actualValue == null) return string.Empty;

            using (var stream = new MemoryStream())
            {
                // use .NET binary serialization to serialize value
                new BinaryFormatter().Serialize(stream, actualValue);

                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public object ConvertFromString(string serializedValue)
        {
            if (serializedValue == null) return null;

            // Text that is not valid Base64 throws FormatException here, before any
            // deserialization starts.
            var buffer = Convert.FromBase64String(serializedValue);
            if (buffer.Length == 0) return null;

            using (var stream = new MemoryStream(buffer))
            {
                stream.Position = 0;

                // use .NET binary serialization to deserialize value
                return new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
