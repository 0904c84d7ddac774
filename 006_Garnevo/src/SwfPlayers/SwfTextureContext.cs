/*
 * Shows a Flash movie through a browser-hosting component taken from the SWF file, and passes
 * playback requests on to it. Each member looks the SwfBrowserHost up again through
 * swfFile.GetComponent rather than keeping it in a field. Requests that need the browser either
 * run at once, when isBrowserInitialized is set, or are deferred to the host's BrowserInitialized
 * event. Dispose releases the web-view loader through that host before disposing the SWF file and
 * then the base player.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO.Abstractions;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using System.Windows.Markup;
using MediaPlayback;
using FlashControlHost;
using Loading;
using SwfFiles;
using NullLoadingStates;
using System.Runtime.CompilerServices;

namespace SwfPlayers {
  internal partial class SwfTextureContext: FlashPlayerBase, IMediaPlayer, IDisposable {
    private SwfFile swfFile;
    private NullWebViewLoader webViewLoader;
    /// <summary>
    /// Chooses between acting on the browser now and subscribing to BrowserInitialized.
    /// </summary>
    private bool isBrowserInitialized;

    internal override global::System.String SwfReadyCallbackName { [MethodImpl(MethodImplOptions.NoInlining)] get {
      return ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).ReadyCallbackName;
    }
    }

    public System.Drawing.Size MovieSize { [MethodImpl(MethodImplOptions.NoInlining)] get {
      return ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).GetMovieSize(swfFile.Content);
    }
    }

    public ILoadable LoadingState { [MethodImpl(MethodImplOptions.NoInlining)] get {
      return ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).GetLoadingState();
    }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ShowDevTools() {
      Action<NullWebViewLoader> showTools = browser => browser.ShowDevTools();
      // The deferred handler checks isBrowserInitialized again when the event fires and does
      // nothing if it is still false.
      if (isBrowserInitialized) showTools(((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).Browser); else ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).BrowserInitialized += (object sender, EventArgs e) => { if (isBrowserInitialized) showTools(((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).Browser); };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public SwfTextureContext() {
      InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void LoadMediaFromUrl(String url) {
      // When deferred, the handler sets the address and then calls Reload, without rechecking the
      // flag.
      if (isBrowserInitialized) {
        ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).Browser.Address = url;
      } else ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).BrowserInitialized += (object sender, EventArgs e) => {
        ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).Browser.Address = url;
        ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).Reload();
      };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ChangeFreezedState(bool newState) {
      swfFile.SetFrozen(newState);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onCanExecuteCallsChanged() {
      base.onCanExecuteCallsChanged();
      // The base handler runs first, then the host control is enabled only while calls can be
      // executed.
      host.IsEnabled = CanExecuteCalls;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Dispose() {
      // Subscribes the loader release to BrowserInitialized, then switches the host active and
      // back off; any exception from these steps is written to the console instead of stopping
      // disposal.
      try {
        ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).BrowserInitialized += (object sender, EventArgs e) => webViewLoader.Release();
        ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).SetActive(true);
        ((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).SetActive(false);
      } catch (Exception ex) {
        Console.WriteLine(((SwfBrowserHost) swfFile.GetComponent(SwfBrowserHost.GetComponentKey(typeof(SwfBrowserHost)))).FormatError(ex));
      } finally {
        // Cleared whether or not the steps above threw.
        webViewLoader = null;
      }
      // The SWF file is disposed before the base player, and an exception from it is not caught.
      swfFile.Dispose();
      base.Dispose();
    }
  }
}
