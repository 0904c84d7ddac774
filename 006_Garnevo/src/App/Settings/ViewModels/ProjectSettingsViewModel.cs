namespace ProjectSettingsViewModels
{
    /// <summary>
    /// The skin choice for one kind of project in the settings dialog (SettingsViewModel's skin selectors):
    /// the name of the skin its publications get.
    /// </summary>
    internal class ProjectSettingsViewModel
    {
        public ProjectSettingsViewModel(string selectedItem)
        {
            SelectedItem = selectedItem;
        }

        public string SelectedItem { get; set; }
    }
}
