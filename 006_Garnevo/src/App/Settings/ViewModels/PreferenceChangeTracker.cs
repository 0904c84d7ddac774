namespace Preferences
{
    /// <summary>
    /// The preference changes that take effect only after a restart (SettingsViewModel.RestartInfo, AppPreferences.RestartInfo).
    /// </summary>
    internal class PreferenceChangeTracker
    {
    }
}
