/*
 * Settings store backed by the current user preferences; SetValue keeps nothing.
 */
#region

using System.Linq;
using Garnevo.Publisher2.AppSettings;
using SettingsStorage;

#endregion

namespace UserSettings
{
	internal class SettingsStore : ISettingsStore
	{
		public string GetValue(string name)
		{
			// Returns the first matching identifier's DefaultValue, or null if none matches.
			return UserPreferences.Current.LocalSetting.Where(i => i.Identifier == name).Select(i => i.DefaultValue).FirstOrDefault();
		}

		public void SetValue(string name, string value)
		{
		}
	}
}
