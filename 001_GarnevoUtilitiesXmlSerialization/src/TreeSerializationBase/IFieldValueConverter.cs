/*
 * Declares turning one field value into a string and parsing it back.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase {

	public interface IFieldValueConverter {
		string ConvertToString(object actualValue);
		object ConvertFromString(string serializedValue);
	}
}
