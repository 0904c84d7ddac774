namespace Converters
{
    public interface IValueConverter
    {
        /// <summary>
        /// ConvertFromString is meant to reverse ConvertToString for stored field values.
        /// </summary>
        string ConvertToString(object value);
        object ConvertFromString(string value);
    }
}
