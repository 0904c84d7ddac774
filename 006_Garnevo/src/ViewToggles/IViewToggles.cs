/*
 * View contract whose current view is a LogLevel that is read and set, with checks for visible,
 * read-only, enabled and dirty, and ApplyStyle taking a name, foreground and background as
 * strings.
 */
namespace ViewToggles
{
  using Logging;

  internal interface IViewToggles
  {
    #region Methods

    LogLevel GetCurrentView();
    bool IsVisible();
    bool IsReadOnly();
    bool IsEnabled();
    bool IsDirty();
    void SetCurrentView(LogLevel view);
    void SetVisible(bool visible);
    void ApplyStyle(string name, string foreground, string background);

    #endregion
  }
}
