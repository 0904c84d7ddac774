using System.Collections.Generic;
using Garnevo.Publisher2.AppSettings;

namespace Garnevo.Publisher2.Projects
{
    /// <summary>
    /// The projects the start page offers: the pinned ones are kept in the user's preferences
    /// (History.PinnedProjectsPaths) and saved at each change.
    /// </summary>
    internal static class InputProjectsManager
    {
        public static IEnumerable<string> GetPinnedProjects()
        {
            return UserPreferences.Current.History.PinnedProjectsPaths;
        }

        public static void AddProjectToPins(string path)
        {
            UserPreferences.Current.History.PinProject(path);
            UserPreferences.Current.Save();
        }

        public static void RemoveProjectFromPins(string path)
        {
            UserPreferences.Current.History.UnpinProject(path);
            UserPreferences.Current.Save();
        }
    }
}
