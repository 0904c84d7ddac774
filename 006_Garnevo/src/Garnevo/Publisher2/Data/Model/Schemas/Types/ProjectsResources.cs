namespace Garnevo.Publisher2.Translations.Projects
{
    /// <summary>
    /// The texts of project messages.
    /// </summary>
    internal static class Projects
    {
        public static string InvalidBookCoverFileMessage { get { return "The file chosen as the book's cover is not an image that can be read."; } }
    }
}
