namespace Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce
{
	/// <summary>
	/// Checkout provider request methods
	/// </summary>
	public enum CheckoutProviderMethods
	{
		/// <summary>
		/// Post is zero and is the default request method.
		/// </summary>
		Post = 0,
		Get = 1
	}
}
