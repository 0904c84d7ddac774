namespace App.Serialization
{
	/// <summary>
	/// ConvertFromString must accept the text ConvertToString produces. It is the serializer's field
	/// value converter, so the serialization attributes take it as their ConverterType.
	/// </summary>
	public interface IStringConverter : Garnevo.Utilities.XmlSerialization.TreeSerializationBase.IFieldValueConverter
	{
		string ConvertToString(object value);
		object ConvertFromString(string text);
	}
}
