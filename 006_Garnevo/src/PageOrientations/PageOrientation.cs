namespace PageOrientations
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
