/*
 * Converts arrays of T to and from a single string by joining each item's text with '#'. Each item
 * is converted by the converter that ValueConverterFactory returns for T.
 */
namespace Garnevo.Utilities.XmlSerialization.ValueConverters
{
    using System.Linq;
    using System.Text;
    using TreeSerializationBase;

    class ArrayFieldValueConverter<T> : IFieldValueConverter
    {
        private const char SEPARATOR = '#';

        public string ConvertToString(object actualValue)
        {
            if (actualValue == null) return string.Empty;

            var arrayValue = (T[])actualValue;

            var result = new StringBuilder();

            var subConverter = ValueConverterFactory.CreateConverterForType(typeof(T));

            var isFirst = true;
            foreach (var item in arrayValue)
            {
                if (!isFirst) result.Append(SEPARATOR);
                isFirst = false;

                result.Append(subConverter.ConvertToString(item));
            }

            return result.ToString();
        }

        public object ConvertFromString(string serializedValue)
        {
            // Null or empty text gives an empty array. A null array and an empty array both
            // serialize to an empty string, so both read back as an empty array.
            if (string.IsNullOrEmpty(serializedValue)) return new T[0];

            // Splitting "a#b#c" gives three parts, and each is converted by the item converter
            // into a new array of length three.
            var subValues = serializedValue.Split(SEPARATOR);

            T[] result = new T[subValues.Length];

            var subConverter = ValueConverterFactory.CreateConverterForType(typeof(T));

            for (int i = 0; i < subValues.Length; i++)
            {
                var convertedSubValue = (T)subConverter.ConvertFromString(subValues[i]);
                result[i] = convertedSubValue;
            }

            return result;
        }
    }
}
