namespace Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema
{
	/// <summary>
	/// Wide page numeration mode
	/// </summary>
	public enum WideNumerationMode
	{
		/// <summary>
		/// Wide page has two page numbers
		/// </summary>
		TwoPages,
		/// <summary>
		/// Wide page has only one page number
		/// </summary>
		OnePage
	}
}
