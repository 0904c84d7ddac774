using System.Linq;
using System.Text;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Converters3
{
    /// <summary>
    /// Stores a value by its string form: an encoding by its name, read back as the machine's
    /// encoding of that name (or none).
    /// </summary>
    internal class StringValueConverter : IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            var encoding = actualValue as EncodingInfo;
            return encoding != null ? encoding.Name : (actualValue == null ? null : actualValue.ToString());
        }

        public object ConvertFromString(string serializedValue)
        {
            return string.IsNullOrEmpty(serializedValue) ? null : Encoding.GetEncodings().FirstOrDefault(encoding => encoding.Name == serializedValue);
        }
    }
}
