namespace StartPageView
{
    /// <summary>
    /// Texts of the start page.
    /// </summary>
    internal static class StartPageStrings
    {
        public const string ExistingProjectTabName = "Projects";
    }
}
