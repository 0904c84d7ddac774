namespace Translations
{
    /// <summary>
    /// The texts of a project window's menus and toolbar (ProjectWindowViewModel); the program
    /// ships them in one language.
    /// </summary>
    internal static class UI
    {
        public const string Common_PublishToMobileSolutions_Acronym = "Mobile";

        public const string Toolbar_Publish_Update_ToPubl = "Update on";

        public const string Toolbar_Publish_ToPubl_Acronym = "Publ";

        /// <summary>{0}: the portal's name.</summary>
        public const string Toolbar_Publish_OpenOnPublCom = "Open on {0}";

        public const string MenuBar_File_Save = "Save";

        /// <summary>{0}: the project's file name.</summary>
        public const string MenuBar_File_SaveAs = "Save {0} as...";
    }
}
