/*
 * Makes nullable struct fields round-trip by delegating to the factory's converter for the
 * underlying type T. A value without content is written as an empty string, and an empty or null
 * string reads back as null.
 */
using System;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Garnevo.Utilities.XmlSerialization.ValueConverters {

	public class NullableFieldValueConverter<T> : IFieldValueConverter where T : struct {

		#region Implementation of IFieldValueConverter

		public string ConvertToString(object actualValue) {
			T? value = (T?) actualValue;
			if (value.HasValue){
				// A new converter for T is requested from the factory on every call; for int? with
				// value 5 this is an IntFieldValueConverter producing "5".
				IFieldValueConverter converter = ValueConverterFactory.CreateConverterForType(typeof(T));
				return converter.ConvertToString(value.Value);
			}
			return string.Empty;
		}

		public object ConvertFromString(string serializedValue) {
			if (String.IsNullOrEmpty(serializedValue))
				return null;
			IFieldValueConverter converter = ValueConverterFactory.CreateConverterForType(typeof(T));
			return (T?)converter.ConvertFromString(serializedValue);
		}

		#endregion
	}
}
