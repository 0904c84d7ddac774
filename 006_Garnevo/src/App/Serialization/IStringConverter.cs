namespace App.Serialization
{
	/// <summary>
	/// ConvertFromString must accept the text ConvertToString produces.
	/// </summary>
	public interface IStringConverter
	{
		string ConvertToString(object value);
		object ConvertFromString(string text);
	}
}
