namespace Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce
{
	/// <summary>
	/// Checkout provider type
	/// </summary>
	public enum ProviderType
	{
		/// <summary>
		/// Mail is zero and is the default provider.
		/// </summary>
		Mail = 0,
		PayPal = 1,
		Demo = 2
	}
}
