/*
 * Converts long field values to and from text with the invariant culture, writing null as 0.
 * Because of the invariant culture, text written under one culture reads back under another.
 */
using System.Globalization;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class LongFieldValueConverter : IFieldValueConverter {

		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			return actualValue != null ? ((long) actualValue).ToString(CultureInfo.InvariantCulture) :
				(0L).ToString(CultureInfo.InvariantCulture);
		}

		public object ConvertFromString(string serializedValue) {
			return long.Parse(serializedValue, CultureInfo.InvariantCulture);
		}

		#endregion
	}
}
