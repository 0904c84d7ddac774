namespace Converters
{
    // The serializer's field value converter: the serialization attributes take it as their ConverterType.
    public interface IValueConverter : Garnevo.Utilities.XmlSerialization.TreeSerializationBase.IFieldValueConverter
    {
        /// <summary>
        /// ConvertFromString is meant to reverse ConvertToString for stored field values.
        /// </summary>
        string ConvertToString(object value);
        object ConvertFromString(string value);
    }
}
