namespace Garnevo.Publisher2.Translations
{
    /// <summary>
    /// The texts of the project profile choice (ImportProfileSelectionBox). They are hidden like
    /// the program's other strings: each reads as the resource of its own id.
    /// </summary>
    internal static class Translation
    {
        public static string CONVERT_MESSAGE_SAVE_SETTINGS { get { return Runtime2.Bootstrapper.GetResource(500001); } }

        public static string CONVERT_MESSAGE_SAVE_SETTINGS_CAPTON { get { return Runtime2.Bootstrapper.GetResource(500002); } }

        public static string CONVERT_MESSAGE_SAVE_SETTINGS_BEFORE { get { return Runtime2.Bootstrapper.GetResource(500003); } }

        public static string CONVERT_MESSAGE_SAVE_SETTINGS_BEFORE_CAPTION { get { return Runtime2.Bootstrapper.GetResource(500004); } }

        public static string CONVERT_MESSAGE_SAVE_REMOTE_CHANGED { get { return Runtime2.Bootstrapper.GetResource(500005); } }

        public static string CONVERT_HINT_URL_IS_NOT_SET { get { return Runtime2.Bootstrapper.GetResource(500006); } }

        public static string VIEW_SETTINGS_HEADER { get { return Runtime2.Bootstrapper.GetResource(500007); } }

        public static string EXPORT_SETINGS_HEADER { get { return Runtime2.Bootstrapper.GetResource(500008); } }

        public static string DIALOGS_UNKNOWN_SMALL_BUT_BOLD_VALUE { get { return Runtime2.Bootstrapper.GetResource(500009); } }

        public static string PROCESS_ORIENTATION_BOTH { get { return Runtime2.Bootstrapper.GetResource(500010); } }

        public static string PROCESS_ORIENTATION_LANDSCAPE { get { return Runtime2.Bootstrapper.GetResource(500011); } }

        public static string PROCESS_ORIENTATION_PORTRAIT { get { return Runtime2.Bootstrapper.GetResource(500012); } }

        public static string TABLET_FORMAT { get { return Runtime2.Bootstrapper.GetResource(500013); } }

        public static string TEMPLATE_VIEW_FORMAT { get { return Runtime2.Bootstrapper.GetResource(500014); } }

        public static string PROCESS_VALIDATION { get { return Runtime2.Bootstrapper.GetResource(500015); } }

        public static string PROCESS_CUSTOM_VALIDATION_OFF_SHORT { get { return Runtime2.Bootstrapper.GetResource(500016); } }

        public static string ADVANCED_LABEL_PLUGINS { get { return Runtime2.Bootstrapper.GetResource(500017); } }

        public static string PROCESS_REMOTE_PACKAGENAME { get { return Runtime2.Bootstrapper.GetResource(500018); } }

        public static string PROCESS_MINIFY_OUTPUT { get { return Runtime2.Bootstrapper.GetResource(500019); } }
    }
}
