/*
 * String key-value store with one getter and one setter.
 */
namespace SettingsStorage
{
  internal interface ISettingsStore
  {
    #region Methods

    string GetValue(string key);
    void SetValue(string key, string value);

    #endregion
  }
}
