using System.Globalization;
using Garnevo.Publisher2.AppSettings;

namespace Preferences
{
    /// <summary>
    /// The preference changes that take effect only after a restart (SettingsViewModel.RestartInfo, AppPreferences.RestartInfo).
    /// Each is worked out from the program's preferences when first asked after Clear.
    /// </summary>
    internal class PreferenceChangeTracker
    {
        private bool? isCurrentCultureChanged;

        /// <summary>
        /// Whether the preferences name a culture other than the one the program's texts are in.
        /// </summary>
        public bool IsCurrentCultureChanged
        {
            get
            {
                if (!isCurrentCultureChanged.HasValue)
                {
                    string name = AppPreferences.Default.Common.CurrentCultureName;
                    isCurrentCultureChanged = !string.IsNullOrEmpty(name) && name != CultureInfo.CurrentUICulture.Name;
                }
                return isCurrentCultureChanged.Value;
            }
        }

        /// <summary>
        /// Forgets what was worked out, after the preferences changed.
        /// </summary>
        public void Clear()
        {
            isCurrentCultureChanged = null;
        }
    }
}
