/*
 * Converts Guid field values to and from their standard string form, writing a null value as the
 * default Guid.
 */
using System;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class GuidFieldValueConverter : IFieldValueConverter {

		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			if (actualValue == null) {
				Guid emptyGuid = default(Guid);
				return emptyGuid.ToString();
			}
			Guid guidValue = (Guid)actualValue;
			return guidValue.ToString();
		}

		public object ConvertFromString(string serializedValue) {
			// Guid.Parse throws on null or malformed text, so a bad attribute fails here rather
			// than yielding a default.
			return Guid.Parse(serializedValue);
		}

		#endregion

	}
}
