/*
 * Converts uint field values to and from text with the current culture, writing null as 0.
 * uint.Parse throws on negative or too large text.
 */
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class UintFieldValueConverter : IFieldValueConverter {
		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			return actualValue != null ? ((uint) actualValue).ToString() : (0u).ToString();
		}

		public object ConvertFromString(string serializedValue) {
			return uint.Parse(serializedValue);
		}

		#endregion
	}
}
