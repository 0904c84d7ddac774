namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System;
    using TreeSerializationBase;

    class VersionFieldValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            return actualValue == null ? string.Empty : ((Version)actualValue).Build < 0 ? ((Version)actualValue).ToString() : ((Version)actualValue).ToString(3);
        }

        public object ConvertFromString(string serializedValue)
        {
            // Empty or whitespace text reads back as null, matching how null is written.
            return string.IsNullOrWhiteSpace(serializedValue) ? null : Version.Parse(serializedValue);
        }
    }
}
