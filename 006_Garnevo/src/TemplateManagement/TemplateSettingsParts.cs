using System.Windows.Input;

namespace TemplateManagement
{
    /// <summary>
    /// Texts of the template settings view.
    /// </summary>
    internal static class Resources
    {
        public static string SaveTemplateCommandText
        {
            get { return "Save"; }
        }

        public static string LoadTemplateCommandText
        {
            get { return "Load"; }
        }

        public static string ChooseLanguageHeader
        {
            get { return "Please choose a language from the list below:"; }
        }
    }
}

namespace TemplateManagement
{
    /// <summary>
    /// Commands of the template settings view.
    /// </summary>
    internal static class Commands
    {
        /// <summary>
        /// Makes the selected language's template the one shown first.
        /// </summary>
        public static readonly RoutedCommand MakeDefault = new RoutedCommand("MakeDefault", typeof(Commands));
    }
}

namespace Publisher2.UX.WPF.Controls.Editor.Models
{
    /// <summary>
    /// The program's template settings: the language whose template is shown first.
    /// </summary>
    internal class TemplateSettings
    {
        private static readonly TemplateSettings instance = new TemplateSettings();

        private TemplateSettings()
        {
            Default = new DefaultTemplate();
        }

        public static TemplateSettings Instance
        {
            get { return instance; }
        }

        public DefaultTemplate Default { get; private set; }
    }

    /// <summary>
    /// The template shown first: its language code.
    /// </summary>
    internal class DefaultTemplate
    {
        public string Locale { get; set; }
    }
}

namespace FontBindings
{
    /// <summary>
    /// The font settings a template's text controls share (TemplateSettingsViewModel.FontSettings).
    /// </summary>
    internal class FontViewModel
    {
    }
}
