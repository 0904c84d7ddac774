namespace DimensionTypes
{
	/// <summary>
	/// The unit of a dimension value: pixels or a percentage.
	/// </summary>
	internal enum SizeUnit
	{
		Pixel,
		Percent
	}
}
