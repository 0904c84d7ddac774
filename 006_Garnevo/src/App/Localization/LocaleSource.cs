namespace App.Localization
{
    /// <summary>
    /// The locales panel of the page properties view.
    /// </summary>
    internal class LocaleSource
    {
    }
}
