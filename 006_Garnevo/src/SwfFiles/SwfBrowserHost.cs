using System;
using Loading;
using NullLoadingStates;

namespace SwfFiles {
  /// <summary>
  /// The component of a Flash movie that shows it in a browser: the browser, the callback the movie
  /// calls once it is ready, and its loading state.
  /// </summary>
  internal class SwfBrowserHost {
    public SwfBrowserHost(NullWebViewLoader browser, string readyCallbackName, ILoadable loadingState) {
      Browser = browser;
      ReadyCallbackName = readyCallbackName;
      this.loadingState = loadingState;
    }

    private readonly ILoadable loadingState;

    public event EventHandler BrowserInitialized;

    public NullWebViewLoader Browser { get; private set; }

    public string ReadyCallbackName { get; private set; }

    public bool IsActive { get; private set; }

    /// <summary>
    /// Components of a movie are kept under their type.
    /// </summary>
    public static object GetComponentKey(Type componentType) {
      return componentType;
    }

    public System.Drawing.Size GetMovieSize(object content) {
      return content is System.Drawing.Size ? (System.Drawing.Size)content : System.Drawing.Size.Empty;
    }

    public ILoadable GetLoadingState() {
      return loadingState;
    }

    public void Reload() {
      Browser.Address = Browser.Address;
    }

    /// <summary>
    /// Activating the host makes its browser ready, which raises BrowserInitialized.
    /// </summary>
    public void SetActive(bool active) {
      IsActive = active;
      if (active) BrowserInitialized?.Invoke(this, EventArgs.Empty);
    }

    public string FormatError(Exception error) {
      return ReadyCallbackName + ": " + error.Message;
    }
  }
}
