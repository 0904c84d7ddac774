namespace Garnevo.Publisher2.Projects.ProjectBase.Importing
{
	/// <summary>
	/// PDF page part
	/// </summary>
	internal enum PdfPagePart
	{
		/// <summary>
		/// Entire PDF document page
		/// </summary>
		Entire = 0,
		/// <summary>
		/// Left part
		/// </summary>
		Left = 1,
		/// <summary>
		/// Right part
		/// </summary>
		Right = 2
	}
}
