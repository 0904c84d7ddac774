using System.Globalization;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class FloatFieldValueConverter : IFieldValueConverter {
		//NOTE: Value serializer can't be changed in runtime - so it should be
		// a static member.
		private static readonly NumberFormatInfo NumberParsingInfo = DefaultTuning.NumberParsingInfo;

		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			// Null is written as 0, so a missing value reads back as 0 rather than null. The same
			// format info is used in both directions, so values round-trip.
			return actualValue != null ? ((float) actualValue).ToString(NumberParsingInfo) : (0f).ToString(NumberParsingInfo);
		}

		public object ConvertFromString(string serializedValue) {
			return float.Parse(serializedValue, NumberParsingInfo);
		}

		#endregion
	}
}
