namespace ProjectSettingsViewModels
{
    /// <summary>
    /// The skin choice for one kind of project in the settings dialog (SettingsViewModel's skin selectors).
    /// </summary>
    internal class ProjectSettingsViewModel
    {
    }
}
