namespace Catalog.Providers
{
    /// <summary>
    /// The image import profile choice of the settings dialog (SettingsViewModel.ImagesProfilesSelectionBoxVm).
    /// </summary>
    internal class CatalogProvider
    {
    }
}
