namespace ValueConversion2
{
	/// <summary>
	/// Maps an item one way (Convert) and back (ConvertBack).
	/// </summary>
	public interface IValueConverter2
	{
		object Convert(object value);
		object ConvertBack(object value);
	}
}
