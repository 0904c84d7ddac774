using App.Serialization;

namespace App.Converters3
{
    /// <summary>
    /// Stores a text value of a report as it is (the names, values and exception messages of a
    /// ReportSendInfo).
    /// </summary>
    public class ValueConverter : IStringConverter
    {
        public string ConvertToString(object value)
        {
            return (string)value;
        }

        public object ConvertFromString(string text)
        {
            return text;
        }
    }
}
