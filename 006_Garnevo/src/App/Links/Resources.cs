namespace Translations
{
    /// <summary>
    /// The translated texts the link table reads (LinkProvider), looked up by name in the
    /// Translations.Resources resources of the culture in use.
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager resourceManager =
            new System.Resources.ResourceManager("Translations.Resources", typeof(Resources).Assembly);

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
    }
}
