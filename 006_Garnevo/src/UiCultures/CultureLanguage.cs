namespace UiCultures
{
    /// <summary>
    /// The languages of the program's cultures that the settings dialog tells apart
    /// (the settings dialog's update server warning).
    /// </summary>
    internal enum CultureLanguage
    {
        Other,
        Italian
    }
}
