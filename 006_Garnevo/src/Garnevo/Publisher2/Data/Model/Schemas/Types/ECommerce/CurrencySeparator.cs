namespace Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce
{
	/// <summary>
	/// Currency separator
	/// </summary>
	public enum CurrencySeparator
	{
		/// <summary>
		/// Comma is zero and is the default separator.
		/// </summary>
		Comma = 0,
		Dot = 1,
		Space = 2
	}
}
