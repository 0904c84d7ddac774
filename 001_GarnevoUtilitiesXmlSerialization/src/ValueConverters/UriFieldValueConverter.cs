/*
 * Converts Uri values to their string form and back, mapping null to an empty string and an empty
 * or null string back to null.
 */
using System;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	class UriFieldValueConverter : IFieldValueConverter {
		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			Uri value = (Uri)actualValue;
			return value != null ? value.ToString() : string.Empty;
		}

		public object ConvertFromString(string serializedValue) {
			return String.IsNullOrEmpty(serializedValue) ? null : new Uri(serializedValue);
		}

		#endregion
	}
}
