using System;
using System.Windows;
using System.Reflection;

using CefSharp;
using CefSharp.Wpf;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	internal class WebKitControlImpl : WebKitControl {
		/// <summary>
		/// Holds the URL requested before the browser is initialized. A later call overwrites an
		/// earlier one, so only the last is loaded once initialization completes.
		/// </summary>
		private string m_UrlToNavigateOnInitialized;

		/// <summary>
		/// Null after Dispose; the guarded members fall back to defaults then.
		/// </summary>
		private ChromiumWebBrowser m_Browser;

		/// <summary>
		/// Forwards CEF handler callbacks to the owner's events and tracks the last mouse-down, to
		/// tell user clicks from other navigations.
		/// </summary>
		private class WebKitControlHelper : IContextMenuHandler, IDownloadHandler, ILifeSpanHandler, IRequestHandler {
			private readonly WebKitControlImpl m_Owner;

			/// <summary>
			/// Null when no recent click is pending. It is cleared once a navigation has used it.
			/// </summary>
			private DateTime? m_ClickTime;

			public static void AttachHelper(WebKitControlImpl control) {
				WebKitControlHelper helper = new WebKitControlHelper(control);
				control.m_Browser.MenuHandler = helper;
				control.m_Browser.DownloadHandler = helper;
				control.m_Browser.LifeSpanHandler = helper;
				control.m_Browser.RequestHandler = helper;

				control.m_Browser.MouseDown += (sender, args) => {
					helper.m_ClickTime = DateTime.Now;
				};
			}

			private WebKitControlHelper(WebKitControlImpl owner) {
				m_Owner = owner;
			}

			#region IDownloadHandler members

			public void OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback) {
				callback.Continue(downloadItem.FullPath, false);
			}

			public void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback) {
				callback.Cancel();
			}

			#endregion

			#region IContextMenuHandler members

			/// <inheritdoc/>
			public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model) {
				// Checked on every right click, so changing IsContextMenuEnabled takes effect at
				// the next menu. An empty model shows no menu.
				if (!m_Owner.IsContextMenuEnabled) {
					model.Clear();
				}
			}

			/// <inheritdoc/>
			public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags) {
				return false;
			}

			/// <inheritdoc/>
			public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame) {
			}

			/// <inheritdoc/>
			public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback) {
				return false;
			}

			#endregion

			#region ILifeSpanHandler members

			/// <inheritdoc/>
			public bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser,
				IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition,
				bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser) {
				newBrowser = null;
				// Returning false lets CEF open it. Devtools windows therefore open even when
				// popups are disabled, and OnBeforePopup is never raised for them.
				if (targetUrl.StartsWith("chrome-devtools://")) {
					return false;
				}
				var args = new NavigateEventArgs(targetUrl);
				m_Owner.OnBeforePopup(m_Owner, args);
				// True cancels the popup, either because a handler took it or because popups are
				// disabled. Handlers are still raised when popups are disabled.
				return args.Handled || !m_Owner.IsPopupsEnabled;
			}

			/// <inheritdoc/>
			public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser) { }

			/// <inheritdoc/>
			public bool DoClose(IWebBrowser browserControl, IBrowser browser) {
				return false;
			}

			/// <inheritdoc/>
			public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser) { }

			#endregion ILifeSpanHandler members

			#region IRequestHandler members

			public bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, bool isRedirect) {
				// Devtools navigations skip OnBeforeBrowse handlers.
				if (request.Url.StartsWith("chrome-devtools://")) {
					return false;
				}
				// mailto links are reported through OnBeforePopup, with the helper as sender, and
				// always cancelled. The browser never loads them, and Handled is ignored.
				if (request.Url.StartsWith("mailto:")) {
					m_Owner.OnBeforePopup(this, new NavigateEventArgs(request.Url));
					return true;
				}
				// The lifted comparison is false when no click is recorded, because null < x is
				// false. For example, a click followed 300 ms later by the navigation gives true;
				// 700 ms later gives false.
				bool isLinkClick = (m_ClickTime.HasValue ? (DateTime.Now - m_ClickTime) : null) < TimeSpan.FromMilliseconds(500);
				var args = new NavigateEventArgs(request.Url) {
					IsLinkClick = request.TransitionType == TransitionType.LinkClicked ? isLinkClick : false
				};
				m_Owner.OnBeforeBrowse(m_Owner, args);
				// Cleared whenever the click was recent, even if the transition type left
				// IsLinkClick false. One mouse-down therefore marks at most one navigation.
				if (isLinkClick) {
					m_ClickTime = null;
				}
				// True cancels the navigation.
				return args.Handled;
			}

			/// <inheritdoc/>
			public bool OnOpenUrlFromTab(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture) {
				return false;
			}

			/// <inheritdoc/>
			public bool OnCertificateError(IWebBrowser browserControl, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback) {
				return false;
			}

			/// <inheritdoc/>
			public void OnPluginCrashed(IWebBrowser browserControl, IBrowser browser, string pluginPath) { }

			/// <inheritdoc/>
			public CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback) {
				return CefReturnValue.Continue;
			}

			/// <inheritdoc/>
			public bool GetAuthCredentials(IWebBrowser browserControl, IBrowser browser, IFrame frame, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback) {
				return false;
			}

			/// <inheritdoc/>
			public void OnRenderProcessTerminated(IWebBrowser browserControl, IBrowser browser, CefTerminationStatus status) { }

			/// <inheritdoc/>
			public bool OnQuotaRequest(IWebBrowser browserControl, IBrowser browser, string originUrl, long newSize, IRequestCallback callback) {
				return false;
			}

			/// <inheritdoc/>
			public void OnResourceRedirect(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, ref string newUrl) { }

			/// <inheritdoc/>
			public bool OnProtocolExecution(IWebBrowser browserControl, IBrowser browser, string url) {
				return false;
			}

			/// <inheritdoc/>
			public void OnRenderViewReady(IWebBrowser browserControl, IBrowser browser) { }

			/// <inheritdoc/>
			public bool OnResourceResponse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response) {
				return false;
			}

			/// <inheritdoc/>
			public IResponseFilter GetResourceResponseFilter(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response) {
				return null;
			}

			/// <inheritdoc/>
			public void OnResourceLoadComplete(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength) { }

			#endregion IRequestHandler members
		}

		/// <summary>
		/// Raised when the loading state of the browser changed.
		/// </summary>
		public override event EventHandler IsLoadingChanged = delegate { };

		/// <summary>
		/// Raised before any files would be downloaded by the browser.
		/// </summary>
		public override event EventHandler<DownloadEventArgs> OnBeforeDownload = delegate { };

		/// <summary>
		/// Raised when a new popup will be created by the browser.
		/// </summary>
		public override event EventHandler<NavigateEventArgs> OnBeforePopup = delegate { };

		/// <summary>
		/// Raised when the browser is about to browse.
		/// </summary>
		public override event EventHandler<NavigateEventArgs> OnBeforeBrowse = delegate { };

		/// <summary>
		/// Raised when the browser has finished browsing on an url.
		/// </summary>
		public override event EventHandler<NavigateEventArgs> OnNavigated = delegate { };

		/// <summary>
		/// The browser is about to execute javascript code.
		/// </summary>
		public override event EventHandler<JsExecutedArgs> OnBeforeJsExecute = delegate { };

		/// <summary>
		/// Gets a value indicating if the browser is loading or not.
		/// </summary>
		public override bool IsLoading {
			// Guards against use after Dispose.
			get { return m_Browser != null && m_Browser.IsLoading; }
		}

		/// <summary>
		/// Gets or sets a value indicating if the context menu (when right clicked) can be displayed.
		/// </summary>
		public override bool IsContextMenuEnabled {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating if the popup windows should be opened by the browser or the host.
		/// </summary>
		public override bool IsPopupsEnabled {
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating if the browser should return a response containing WWW-Authenticate header or it should ignore it?
		/// </summary>
		public override bool IsProxyAware {
			get;
			set;
		}

		/// <summary>
		/// Gets the url that the browser is browsing.
		/// </summary>
		public override string Url {
			get { return m_Browser != null ? m_Browser.Address : String.Empty; }
		}

		/// <summary>
		/// Gets or sets the zoom of the browser.
		/// </summary>
		public override double ZoomLevel {
			get { return m_Browser.ZoomLevel; }
			set {
				// Values set before initialization are dropped, not queued as Navigate does.
				if (m_Browser.IsBrowserInitialized) {
					m_Browser.ZoomLevel = value;
				}
			}
		}

		internal WebKitControlImpl(string defaultUrl = null, object boundObject = null, string boundObjectName = "") {
			m_UrlToNavigateOnInitialized = defaultUrl;

			m_Browser = new ChromiumWebBrowser() {
				BrowserSettings = new BrowserSettings() {
					WebSecurity = CefState.Enabled,
				}
			};

			if (boundObject != null) {
				// Registered while the browser is still uninitialized, which is when CefSharp
				// accepts bound objects.
				m_Browser.RegisterJsObject(boundObjectName, boundObject);
			}

			// Attached before any load, so the first navigation already passes through
			// OnBeforeBrowse.
			WebKitControlHelper.AttachHelper(this);

			m_Browser.FrameLoadEnd += navigated;

			Content = m_Browser;

			m_Browser.IsBrowserInitializedChanged += onBrowserInitializedChanged;
			m_Browser.LoadingStateChanged += browserLoadingStateChanged;

			// The browser is not initialized yet, so this only keeps the URL for
			// onBrowserInitializedChanged.
			if (!string.IsNullOrWhiteSpace(m_UrlToNavigateOnInitialized)) {
				Navigate(m_UrlToNavigateOnInitialized);
			}
		}

		private void browserLoadingStateChanged(object sender, LoadingStateChangedEventArgs args) {
			onIsLoadingPropertyChanged(this, args);
		}

		private void navigated(object sender, FrameLoadEndEventArgs e) {
			// FrameLoadEnd fires for each frame, so iframes also raise OnNavigated. The sender is
			// the inner browser, not this control.
			OnNavigated(sender, new NavigateEventArgs(e.Url));
		}

		private void onBrowserInitializedChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// Loads only on the change to initialized, and skips a blank URL.
			if ((bool)e.NewValue && !string.IsNullOrWhiteSpace(m_UrlToNavigateOnInitialized)) {
				m_Browser.Load(m_UrlToNavigateOnInitialized);
			}
		}

		private void onIsLoadingPropertyChanged(object sender, EventArgs eventArgs) {
			// Carries no state; subscribers read IsLoading. The empty default delegate keeps this
			// call valid with no subscribers.
			IsLoadingChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Navigate on an uri.
		/// </summary>
		/// <param name="uri">The uri to navigate on.</param>
		public override void Navigate(Uri uri) {
			// AbsoluteUri throws InvalidOperationException for a relative Uri.
			Navigate(uri.AbsoluteUri);
		}

		/// <summary>
		/// Navigate on an url.
		/// </summary>
		/// <param name="uri">The url to navigate.</param>
		public override void Navigate(string uri) {
			if (!IsInitialized) {
				m_UrlToNavigateOnInitialized = uri;
				return;
			}
			m_Browser.Load(uri);
		}

		/// <summary>
		/// Gets a value indicating if the browser is initialized or not.
		/// </summary>
		public override bool IsInitialized {
			get { return m_Browser.IsBrowserInitialized; }
		}

		/// <summary>
		/// Show Developer tools window.
		/// </summary>
		public override void ShowDevTools() {
			if (m_Browser != null && m_Browser.IsBrowserInitialized) {
				m_Browser.ShowDevTools();
			}
		}

		/// <summary>
		/// Reload the browser.
		/// </summary>
		public override void Reload() {
			// GetBrowser is null until the underlying browser exists. Reload(true) bypasses the
			// cache.
			if (m_Browser != null && m_Browser.GetBrowser() != null) {
				m_Browser.Reload(true);
			}
		}

		/// <summary>
		/// Execute a javascript.
		/// </summary>
		/// <param name="javascriptCode">the javascript to execute.</param>
		/// <returns>The result of the execution.</returns>
		public override object ExecuteScript(string javascriptCode) {
			if (m_Browser != null) {
				// Raised only when a browser exists, before the script is sent.
				OnBeforeJsExecute(this, new JsExecutedArgs(javascriptCode));
				var task = m_Browser.EvaluateScriptAsync(javascriptCode);
				// Waits at most 0.5 s. On timeout it returns null, the same as after Dispose. On
				// success the result is CefSharp's response object, not the bare script value.
				if (task.Wait(TimeSpan.FromSeconds(0.5))) {
					return task.Result;
				}
			}
			return null;
		}

		/// <summary>
		/// Execute a javascript.
		/// </summary>
		/// <param name="javascriptCode">the javascript to execute.</param>
		public override void ExecuteScriptAsync(string javascriptCode) {
			if (m_Browser != null) {
				OnBeforeJsExecute(this, new JsExecutedArgs(javascriptCode));
				m_Browser.ExecuteScriptAsync(javascriptCode);
			}
		}

		/// <summary>
		/// Dispose the control
		/// </summary>
		public override void Dispose() {
			if (m_Browser != null) {
				m_Browser.IsBrowserInitializedChanged -= onBrowserInitializedChanged;
				m_Browser.Dispose();
				// Nulling makes repeated Dispose calls no-ops.
				m_Browser = null;
			}
		}

		/// <summary>
		/// Create the browser with no default url, as a view's markup does.
		/// </summary>
		public WebKitControlImpl() : this(null) {
		}
	}
}
