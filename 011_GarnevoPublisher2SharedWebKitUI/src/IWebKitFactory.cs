using System;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	/// <summary>
	/// Represent a factory for WebKit control instance creation or library loading.
	/// </summary>
	public interface IWebKitFactory {
		/// <summary>
		/// Create new instance of <see cref="WebKitControl"/>.
		/// </summary>
		/// <param name="url">The default url to browser.</param>
		/// <returns>The new instance of <see cref="WebKitControl"/>.</returns>
		WebKitControl CreateControl(string url);

		/// <summary>
		/// Create new instance of <see cref="WebKitControl"/>.
		/// </summary>
		/// <param name="url">The default url to browser.</param>
		/// <param name="objectToBound">The C# object model, which can interact with javascript.</param>
		/// <param name="jsObjectName">THe object name in javascript.</param>
		/// <returns>The new instance of <see cref="WebKitControl"/>.</returns>
		WebKitControl CreateControl(string url, object objectToBound, string jsObjectName);

		/// <summary>
		/// Preload all WebKit libraries.
		/// </summary>
		/// <param name="cultureCode">The culture code for localization.</param>
		/// <param name="logFilePath">the output file of logs</param>
		void PreloadLibraries(string cultureCode, string logFilePath);

		/// <summary>
		/// Unload all WebKit libraries.
		/// </summary>
		void UnloadLibraries();

		/// <summary>
		/// Set cookie value for WebKit browser.
		/// </summary>
		/// <param name="url">Url of the cookie.</param>
		/// <param name="domain">Domain of the cookie.</param>
		/// <param name="key">Key of the cookie.</param>
		/// <param name="value">Value of the cookie.</param>
		/// <param name="expireDate">Expire date of the cookie.</param>
		void SetCookie(string url, string domain, string key, string value, DateTime expireDate);
	}
}
