namespace Garnevo.Publisher2.Business.Projects
{
    internal static class ProjectTools
    {
        /// <summary>
        /// A new project lives in a folder of its name inside the chosen location.
        /// </summary>
        public static string GetProjectPath(string location, string projectName)
        {
            return System.IO.Path.Combine(location, projectName);
        }
    }
}
