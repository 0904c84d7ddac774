using System;
using System.Windows.Controls;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	/// <summary>
	/// Represent a control, which can host an internet browser.
	/// </summary>
	public abstract class WebKitControl : ContentControl, IDisposable, IJavascriptExecuter {
		/// <summary>
		/// Raised when the loading state of the browser changed.
		/// </summary>
		public abstract event EventHandler IsLoadingChanged;

		/// <summary>
		/// Raised before any files would be downloaded by the browser.
		/// </summary>
		public abstract event EventHandler<DownloadEventArgs> OnBeforeDownload;

		/// <summary>
		/// Raised when a new popup will be created by the browser.
		/// </summary>
		public abstract event EventHandler<NavigateEventArgs> OnBeforePopup;

		/// <summary>
		/// Raised when the browser is about to browse.
		/// </summary>
		public abstract event EventHandler<NavigateEventArgs> OnBeforeBrowse;

		/// <summary>
		/// Raised when the browser has finished browsing on an url.
		/// </summary>
		public abstract event EventHandler<NavigateEventArgs> OnNavigated;

		/// <summary>
		/// The browser is about to execute javascript code.
		/// </summary>
		public abstract event EventHandler<JsExecutedArgs> OnBeforeJsExecute;

		/// <summary>
		/// Gets a value indicating if the browser is loading or not.
		/// </summary>
		public abstract bool IsLoading { get; }

		/// <summary>
		/// Gets or sets a value indicating if the context menu (when right clicked) can be displayed.
		/// </summary>
		public abstract bool IsContextMenuEnabled { get; set; }

		/// <summary>
		/// Gets or sets the zoom of the browser.
		/// </summary>
		public abstract double ZoomLevel { get; set; }

		/// <summary>
		/// Gets or sets a value indicating if the popup windows should be opened by the browser or the host.
		/// </summary>
		public abstract bool IsPopupsEnabled { get; set; }

		/// <summary>
		/// Gets or sets a value indicating if the browser should return a response containing WWW-Authenticate header or it should ignore it?
		/// </summary>
		public abstract bool IsProxyAware { get; set; }

		/// <summary>
		/// Gets the url that the browser is browsing.
		/// </summary>
		public abstract string Url { get; }

		/// <summary>
		/// Gets a value indicating if the browser is initialized or not.
		/// </summary>
		public abstract bool IsInitialized { get; }

		/// <summary>
		/// Navigate on an uri.
		/// </summary>
		/// <param name="uri">The uri to navigate on.</param>
		public abstract void Navigate(Uri uri);

		/// <summary>
		/// Navigate on an url.
		/// </summary>
		/// <param name="uri">The url to navigate.</param>
		public abstract void Navigate(string uri);

		/// <summary>
		/// Show Developer tools window.
		/// </summary>
		public abstract void ShowDevTools();

		/// <summary>
		/// Reload the browser.
		/// </summary>
		public abstract void Reload();

		/// <summary>
		/// Execute a javascript.
		/// </summary>
		/// <param name="javascriptCode">the javascript to execute.</param>
		/// <returns>The result of the execution.</returns>
		public abstract object ExecuteScript(string javascriptCode);

		/// <summary>
		/// Execute a javascript.
		/// </summary>
		/// <param name="javascriptCode">the javascript to execute.</param>
		public abstract void ExecuteScriptAsync(string javascriptCode);

		/// <summary>
		/// Dispose the control
		/// </summary>
		public abstract void Dispose();

		/// <summary>
		/// Show an html string in the browser (as a data url, so it goes through <see cref="Navigate(string)"/>).
		/// </summary>
		/// <param name="html">The html to show.</param>
		public void NavigateToString(string html) {
			// Base64 keeps characters such as '#' and '%' from ending or corrupting the URL. UTF-8
			// with the declared charset preserves non-ASCII text. For example, "hi" becomes
			// "data:text/html;charset=utf-8;base64,aGk=". The encoded form is about 4/3 the size
			// of the UTF-8 bytes, so a large document gives a long URL. Because this goes through
			// Navigate, an uninitialized browser keeps the data URL until it is ready, like any
			// other URL. A null html makes Encoding.GetBytes throw ArgumentNullException.
			Navigate("data:text/html;charset=utf-8;base64," + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(html)));
		}
	}
}
