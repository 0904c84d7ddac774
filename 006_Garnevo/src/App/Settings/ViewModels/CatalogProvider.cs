using System.Collections.Generic;
using System.Linq;
using Dialogs3;
using Garnevo.Publisher2.Projects.ProjectBase;
using ImportModels;
using ProfileManagement;
using PublicationSources;
using static Garnevo.Publisher2.AppSettings.AppPreferences;

namespace Catalog.Providers
{
    /// <summary>
    /// The image import profile choice of the settings dialog (SettingsViewModel.ImagesProfilesSelectionBoxVm):
    /// the image profiles the preferences keep, the default one chosen unless another is given.
    /// </summary>
    internal class CatalogProvider : ProfilesViewModelBase
    {
        public CatalogProvider(ImportProfilesSettings appPreferences, ImportProfileBase initialSelectedProfile,
            ProjectType projectType, PublicationSourceBase viewContext)
            : base(appPreferences, initialSelectedProfile ?? appPreferences.ImagesDefault, projectType, viewContext)
        {
        }

        protected override IEnumerable<ImportProfileBase> GetProfiles()
        {
            return appPreferences.ListImageProfiles();
        }

        /// <summary>
        /// The profiles that come with the program.
        /// </summary>
        protected override IEnumerable<ImportProfileBase> GetDefaultProfiles()
        {
            return GetProfiles().Where(profile => profile.IsPrebuild);
        }

        protected override ImportProfileBase CreateDefaultProfile()
        {
            return appPreferences.NewImageProfile();
        }

        /// <summary>
        /// The settings dialog opens no editor of a single profile.
        /// </summary>
        protected override ButtonResult CreateItemViewModel(ImportProfileBase profile)
        {
            return ButtonResult.Undefined;
        }
    }
}
