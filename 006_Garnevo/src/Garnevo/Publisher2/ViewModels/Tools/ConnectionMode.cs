namespace Garnevo.Publisher2.ViewModels.Tools
{
	/// <summary>
	/// Connection mode
	/// </summary>
	internal enum ConnectionMode
	{
		/// <summary>
		/// Automatic is zero and is the default connection mode.
		/// </summary>
		Automatic = 0,
		Custom = 1,
		Direct = 2
	}
}
