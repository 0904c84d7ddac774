namespace Garnevo.Publisher2.Data.PdfImport.ImageFormat
{
	/// <summary>
	/// Rasterize mode
	/// </summary>
	public enum RasterizeMode
	{
		/// <summary>
		/// Auto is zero and is the default mode.
		/// </summary>
		Auto = 0,
		Nothing = 1,
		OnlyVectorShapes = 2
	}
}
