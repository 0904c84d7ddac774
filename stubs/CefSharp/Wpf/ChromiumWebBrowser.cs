// Stand-in for CefSharp.Wpf's ChromiumWebBrowser (the Chromium browser control; not served by any
// registry): an empty content control that is ready at once, asks the request handler before each
// navigation, records the address and raises the loading and frame-load events. It renders
// nothing and runs no script.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl, IWebBrowser, IDisposable
    {
        private sealed class Browser : IBrowser { }
        private sealed class Frame : IFrame { }

        private readonly Browser browser = new Browser();
        private readonly Dictionary<string, object> boundObjects = new Dictionary<string, object>();
        private bool isDisposed;

        public IContextMenuHandler MenuHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IBrowserSettings BrowserSettings { get; set; }

        public string Address { get; private set; }
        public bool IsLoading { get; private set; }
        public double ZoomLevel { get; set; }

        /// <summary>There is no browser process to wait for, so the control is ready when made.</summary>
        public bool IsBrowserInitialized { get { return !isDisposed; } }

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event DependencyPropertyChangedEventHandler IsBrowserInitializedChanged;

        public void RegisterJsObject(string name, object objectToBind)
        {
            boundObjects[name] = objectToBind;
        }

        public IBrowser GetBrowser()
        {
            return isDisposed ? null : browser;
        }

        /// <summary>A navigation the request handler cancels leaves the address as it was.</summary>
        public void Load(string url)
        {
            var handler = RequestHandler;
            if (handler != null && handler.OnBeforeBrowse(this, browser, new Frame(), new Request(url, TransitionType.Explicit), false))
                return;
            Address = url;
            SetLoading(true);
            SetLoading(false);
            var frameLoadEnd = FrameLoadEnd;
            if (frameLoadEnd != null) frameLoadEnd(this, new FrameLoadEndEventArgs(url));
        }

        public void Reload(bool ignoreCache)
        {
            if (Address != null) Load(Address);
        }

        public void ShowDevTools()
        {
        }

        /// <summary>No script engine runs here: every evaluation answers unsuccessfully.</summary>
        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "No script engine in the browser stand-in." });
        }

        public void ExecuteScriptAsync(string script)
        {
        }

        public void Dispose()
        {
            isDisposed = true;
        }

        private void SetLoading(bool value)
        {
            IsLoading = value;
            var changed = LoadingStateChanged;
            if (changed != null) changed(this, new LoadingStateChangedEventArgs(value));
        }
    }
}
