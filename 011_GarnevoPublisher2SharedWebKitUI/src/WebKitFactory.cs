using System;
using System.Reflection;
using System.IO;

using CefSharp;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	[Obfuscation(Exclude = true)]
	public class WebKitFactory : IWebKitFactory {
		/// <summary>
		/// Create new instance of <see cref="WebKitControl"/>.
		/// </summary>
		/// <param name="url">The default url to browser.</param>
		/// <returns>The new instance of <see cref="WebKitControl"/>.</returns>
		public WebKitControl CreateControl(string url) {
			return new WebKitControlImpl(url);
		}

		/// <summary>
		/// Create new instance of <see cref="WebKitControl"/>.
		/// </summary>
		/// <param name="url">The default url to browser.</param>
		/// <param name="objectToBound">The C# object model, which can interact with javascript.</param>
		/// <param name="jsObjectName">THe object name in javascript.</param>
		/// <returns>The new instance of <see cref="WebKitControl"/>.</returns>
		public WebKitControl CreateControl(string url, object objectToBound, string jsObjectName) {
			return new WebKitControlImpl(url, objectToBound, jsObjectName);
		}

		/// <summary>
		/// Preload all WebKit libraries.
		/// </summary>
		/// <param name="cultureCode">The culture code for localization.</param>
		/// <param name="logFilePath">the output file of logs</param>
		public void PreloadLibraries(string cultureCode, string logFilePath) {
			var settings = new CefSharp.CefSettings() {
				LogFile = logFilePath,
				LogSeverity = LogSeverity.Warning,
				Locale = cultureCode,
#if DEBUG
				RemoteDebuggingPort = 13071
#endif
			};

			var location = System.Reflection.Assembly.GetExecutingAssembly().Location;
			if (!String.IsNullOrEmpty(location)) {
				var entryAssemblyFolder = System.IO.Directory.GetParent(location).FullName;

				if (!String.IsNullOrEmpty(entryAssemblyFolder)) {
					DependencyChecker
						.AssertAllDependenciesPresent(
							settings.Locale,
							Path.Combine(entryAssemblyFolder, "locales"),
							entryAssemblyFolder,
							false,
							Path.Combine(entryAssemblyFolder, "CefSharp.BrowserSubProcess.exe"));
				}
			}

			settings.CefCommandLineArgs.Add("disable-gpu", "");

			CefSharp.Cef.Initialize(settings);
		}

		/// <summary>
		/// Unload all WebKit libraries.
		/// </summary>
		public void UnloadLibraries() {
			Cef.Shutdown();
		}

		/// <summary>
		/// Set cookie value for WebKit browser.
		/// </summary>
		/// <param name="url">Url of the cookie.</param>
		/// <param name="domain">Domain of the cookie.</param>
		/// <param name="key">Key of the cookie.</param>
		/// <param name="value">Value of the cookie.</param>
		/// <param name="expireDate">Expire date of the cookie.</param>
		public void SetCookie(string url, string domain, string key, string value, DateTime expireDate) {
			Cef.GetGlobalCookieManager().SetCookieAsync(url, new Cookie() {
				Domain = domain,
				Name = key,
				Expires = expireDate,
				Value = value
			});
		}
	}
}
