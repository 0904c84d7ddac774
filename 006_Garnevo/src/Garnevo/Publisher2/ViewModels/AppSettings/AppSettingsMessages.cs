using Garnevo.Publisher2.UITools.MessageBoxes;
using AppPreferencesTab = ContentSources.ContentSource;
using Texts = Garnevo.Publisher2.Translations.UI.AppSettings.AppPreferencesWindow;

namespace Garnevo.Publisher2.ViewModels.AppSettings
{
    /// <summary>
    /// The questions and warnings the settings dialog shows.
    /// </summary>
    internal static class AppSettingsMessages
    {
        /// <summary>
        /// Asks whether the tab's settings go back to their defaults; OK answers yes.
        /// </summary>
        public static Message CreateResetConfirmation(AppPreferencesTab tab)
        {
            return new Message(MessageBoxIcon.Question, Texts.ResetConfirmation, Texts.Title);
        }

        public static Message CreateUpdateServerWarning()
        {
            return new Message(MessageBoxIcon.Warning, Texts.UpdateServerWarning, Texts.Title);
        }
    }
}
