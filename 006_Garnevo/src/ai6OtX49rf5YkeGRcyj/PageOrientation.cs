namespace ai6OtX49rf5YkeGRcyj
{
	/// <summary>
	/// The orientation of a page imported from a PDF document.
	/// </summary>
	internal enum PageOrientation
	{
		Portrait,
		Landscape
	}
}
