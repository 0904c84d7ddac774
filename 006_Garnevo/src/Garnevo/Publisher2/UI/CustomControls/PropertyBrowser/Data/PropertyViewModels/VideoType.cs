namespace Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Data.PropertyViewModels
{
	/// <summary>
	/// Video types
	/// </summary>
	public enum VideoType
	{
		/// <summary>
		/// Youtube
		/// </summary>
		YouTube = 0,
		/// <summary>
		/// FLV
		/// </summary>
		FLV,
		/// <summary>
		/// Vimeo
		/// </summary>
		Vimeo,
		/// <summary>
		/// Other/Unknown
		/// </summary>
		Unknown
	}
}
