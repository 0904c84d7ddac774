namespace Translations
{
    /// <summary>
    /// The translated texts of the program (the link table, the publication manager), read from
    /// Resources.resx beside this file for the culture in use; a text it lacks reads as null.
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager resourceManager =
            new System.Resources.ResourceManager(typeof(Resources));

        internal static string q8klwzConstantLinks_HelpCenter
        {
            get { return resourceManager.GetString("q8klwzConstantLinks_HelpCenter"); }
        }

        internal static string Term3if7pbyConstantLinks_ArtisanZone
        {
            get { return resourceManager.GetString("Term3if7pbyConstantLinks_ArtisanZone"); }
        }

        internal static string kRiwuSConstantLinks_BussinessServices
        {
            get { return resourceManager.GetString("kRiwuSConstantLinks_BussinessServices"); }
        }

        internal static string MainBrowserUC_View_Loading
        {
            get { return resourceManager.GetString("MainBrowserUC_View_Loading"); }
        }

        // The totals of the publication manager's status bar (AccountItemsViews.AccountItemsViewModel).
        internal static string PublReferenceReportFilePage_TotalFilesCount
        {
            get { return resourceManager.GetString("PublReferenceReportFilePage_TotalFilesCount"); }
        }

        internal static string PublReferenceReportFilePage_TotalFilesSize
        {
            get { return resourceManager.GetString("PublReferenceReportFilePage_TotalFilesSize"); }
        }
    }
}
