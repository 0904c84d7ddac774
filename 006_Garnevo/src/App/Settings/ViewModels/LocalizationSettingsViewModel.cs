using System.Globalization;
using System.Linq;

namespace LocalizationViewModels
{
    /// <summary>
    /// The language choice of the settings dialog (SettingsViewModel.LocaleSelectorVm): the name of
    /// the chosen culture among those of the catalog, first the one the program's texts are in.
    /// </summary>
    internal class LocalizationSettingsViewModel
    {
        public LocalizationSettingsViewModel(LocaleCatalog cultures)
        {
            Cultures = cultures;
            CultureInfo current = cultures.FindByName(CultureInfo.CurrentUICulture.Name).FirstOrDefault() ?? cultures.FirstOrDefault();
            SelectedItem = current == null ? null : current.Name;
        }

        public LocaleCatalog Cultures { get; private set; }

        public string SelectedItem { get; set; }
    }
}
