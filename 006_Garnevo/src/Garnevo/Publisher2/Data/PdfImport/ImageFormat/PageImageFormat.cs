namespace Garnevo.Publisher2.Data.PdfImport.ImageFormat
{
	/// <summary>
	/// Page image format
	/// </summary>
	public enum PageImageFormat
	{
		/// <summary>
		/// Swf is zero and is the default page format.
		/// </summary>
		Swf = 0,
		Jpeg = 1,
		Png = 2
	}
}
