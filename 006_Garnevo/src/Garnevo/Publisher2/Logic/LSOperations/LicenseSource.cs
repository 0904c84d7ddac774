namespace Garnevo.Publisher2.Logic.LSOperations
{
	/// <summary>
	/// License source type.
	/// </summary>
	internal enum LicenseSource
	{
		/// <summary>
		/// Information about license was taken from the company site
		/// </summary>
		RalneVanCom = 0,
		/// <summary>
		/// Information about license was taken from the publication service
		/// </summary>
		PublCom,
		/// <summary>
		/// Information about license was taken from Reseller's site
		/// </summary>
		Reseller,
		/// <summary>
		/// Source is unknown
		/// </summary>
		Unknown
	}
}
