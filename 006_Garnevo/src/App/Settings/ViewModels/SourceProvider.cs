namespace Catalog.Sources
{
    /// <summary>
    /// The PDF import profile choice of the settings dialog (SettingsViewModel.PdfProfilesSelectionBoxVm).
    /// </summary>
    internal class SourceProvider
    {
    }
}
