/*
 * Wraps a browser request for download handlers, exposing its url and letting each handler supply
 * a response stream and mime type.
 */
using System;
using System.IO;

using CefSharp;
using CefSharp.Wpf;

namespace Garnevo.Publisher2.Shared.WebKit.UI {
	public class DownloadEventArgs : EventArgs {
		private readonly IWebBrowser m_BrowserControl;

		private readonly IRequest m_Request;

		public string Url {
			// Read from the wrapped request on every access, so a null request throws here.
			get { return m_Request.Url; }
		}

		public Stream Response {
			get;
			set;
		}

		public string ResponseMimeType {
			get;
			set;
		}

		internal DownloadEventArgs(IWebBrowser browserControl, IRequest request) {
			m_BrowserControl = browserControl;
			m_Request = request;
		}
	}
}
