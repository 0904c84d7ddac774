namespace FolderBrowser
{
    /// <summary>
    /// Server paths as the folder browser builds them, parts joined by "/".
    /// </summary>
    internal static class PathManipulation
    {
        public static string BuildPath(string path, string name)
        {
            return string.IsNullOrEmpty(path) ? name : path.TrimEnd('/') + "/" + name;
        }
    }
}
