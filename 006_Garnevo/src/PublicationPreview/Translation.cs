namespace Garnevo.Publisher2.Views.Localization
{
    /// <summary>
    /// The texts of the publication preview screen; the program ships them in one language.
    /// </summary>
    internal static class Translation
    {
        public const string PublishTopublHeader = "Publish to {0}";
    }
}
