namespace FtpDeployment
{
    internal static class PathExtensions
    {
        /// <summary>
        /// The path without its trailing slashes, e.g. "upload/" gives "upload".
        /// </summary>
        public static string FormatWithoutTrailingSlash(this string path)
        {
            return path.TrimEnd('/', '\\');
        }
    }
}
