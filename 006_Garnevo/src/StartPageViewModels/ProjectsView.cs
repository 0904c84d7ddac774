using Garnevo.Publisher2.AppSettings;

namespace Garnevo.Publisher2.ViewModels.Main.StartPage
{
    /// <summary>
    /// The start page's projects panel; what it shows follows the user's view preferences.
    /// </summary>
    internal class ProjectsView
    {
        /// <summary>
        /// The panel of the start page.
        /// </summary>
        public static ProjectsView IndexSite1 { get; } = new ProjectsView();

        public UserPreferences.ViewPreferences ViewPreferences
        {
            get { return UserPreferences.Current.View; }
        }
    }
}
