/*
 * Writes any value through its ToString and null as an empty string, then reads back the raw
 * string without restoring the original type.
 */
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class ObjectFieldValueConverter : IFieldValueConverter {
		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			return actualValue != null ? actualValue.ToString() : string.Empty;
		}

		public object ConvertFromString(string serializedValue) {
			return serializedValue;
		}

		#endregion
	}
}
