/*
 * Get and set pair for an enabled flag, as methods rather than a property.
 */
namespace Toggling
{
  internal interface IToggleable
  {
    #region Methods

    bool GetEnabled();
    void SetEnabled(bool enabled);

    #endregion
  }
}
