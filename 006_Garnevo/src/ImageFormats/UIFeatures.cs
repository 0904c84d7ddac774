using Garnevo.Publisher2.Data.PdfImport.ImageFormat;

namespace Garnevo.Publisher2.Properties
{
	/// <summary>
	/// Texts the user interface shows for the program's settings values.
	/// </summary>
	internal static class UIFeatures
	{
		/// <summary>
		/// The name a page image format is shown and stored under, as the format itself names it.
		/// </summary>
		public static string PDFPageFormatEnumToString(PageImageFormat imageFormat)
		{
			return imageFormat.ToString();
		}
	}
}
