/*
 * Converts int field values to and from text with the current culture's formatting, writing null
 * as 0.
 */
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class IntFieldValueConverter : IFieldValueConverter {

		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			return actualValue != null ? ((int) actualValue).ToString() : (0).ToString();
		}

		public object ConvertFromString(string serializedValue) {
			// int.Parse throws FormatException or OverflowException on text that is not a valid
			// int.
			return int.Parse(serializedValue);
		}

		#endregion
	}
}
