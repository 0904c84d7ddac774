namespace Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Themes.TypeEditors
{
    /// <summary>
    /// Handler for font changes
    /// </summary>
    /// <param name="useSystemFont">If true, the Family parameter value should be ignored</param>
    /// <param name="fontFamilyName">The name of the selected font</param>
    internal delegate void FontSelectionHandler(bool useSystemFont, string fontFamilyName);
}
