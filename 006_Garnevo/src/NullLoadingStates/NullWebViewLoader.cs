namespace NullLoadingStates {
  /// <summary>
  /// The browser of a Flash movie's host when no web view is loaded: it keeps the address it is
  /// given and has nothing to show or release.
  /// </summary>
  internal class NullWebViewLoader {
    public string Address { get; set; }

    public void ShowDevTools() {
    }

    public void Release() {
      Address = null;
    }
  }
}
