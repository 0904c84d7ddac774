namespace LocalizationViewModels
{
    /// <summary>
    /// The language choice of the settings dialog (SettingsViewModel.LocaleSelectorVm).
    /// </summary>
    internal class LocalizationSettingsViewModel
    {
    }
}
