namespace DownloadUi
{
    internal static class TextExtensions
    {
        /// <summary>
        /// The text in the program's language; the download window's texts are shipped in one
        /// language, so the text itself.
        /// </summary>
        public static string localize(this string text)
        {
            return text;
        }
    }
}
