namespace Garnevo.Publisher2.Tools.Web
{
	/// <summary>
	/// Web browser types
	/// </summary>
	public enum WebBrowser
	{
		/// <summary>
		/// None
		/// </summary>
		None = 0,
		/// <summary>
		/// Default
		/// </summary>
		Default = 1,
		/// <summary>
		/// Auto
		/// </summary>
		Auto = Default,
		/// <summary>
		/// Internet Explorer
		/// </summary>
		InternetExplorer = 2
	}
}
