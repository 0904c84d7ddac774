namespace Garnevo.Publisher2.Data.PdfImport.ImageFormat
{
	/// <summary>
	/// Page image format for mobile devices
	/// </summary>
	public enum MobilePageImageFormat
	{
		/// <summary>
		/// Auto is zero, so format choice is left to import by default.
		/// </summary>
		Auto = 0,
		Jpeg = 1,
		Png = 2
	}
}
