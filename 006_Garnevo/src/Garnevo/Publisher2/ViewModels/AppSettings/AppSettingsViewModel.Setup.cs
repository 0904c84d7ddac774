using System;
using System.Collections.Generic;
using System.Windows.Input;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Utilities;
using LocalizationViewModels;
using AppPreferencesTab = ContentSources.ContentSource;
using RestartState = Preferences.PreferenceChangeTracker;
using LocaleSelectorViewModel = LocalizationViewModels.LocalizationSettingsViewModel;
using SkinSelectorViewModel = ProjectSettingsViewModels.ProjectSettingsViewModel;
using PdfProfilesSelectionBoxViewModel = Catalog.Sources.SourceProvider;
using ImagesProfilesSelectionBoxViewModel = Catalog.Providers.CatalogProvider;
using ProjectBase = Garnevo.Publisher2.Projects.ProjectBase;

namespace Garnevo.Publisher2.ViewModels.AppSettings
{
    /// <summary>
    /// The settings dialog's start: it edits the preferences it is given, showing their choices in
    /// its selectors, and routes its commands to the handlers of the other half. The defaults
    /// each tab's reset is measured against are kept by their type.
    /// </summary>
    internal partial class AppSettingsViewModel
    {
        public AppSettingsViewModel(AppPreferences appPreferences, RestartState restartInfo, UserPreferences userPreferences, AppPreferencesTab defaultTab)
        {
            AppPreferences = appPreferences;
            RestartInfo = restartInfo;
            UserPreferences = userPreferences;
            DefaultTab = defaultTab;
            tagToViewModelDictionary = new Dictionary<Type, object>
            {
                { typeof(LocaleSelectorViewModel), new LocaleSelectorViewModel(new LocaleCatalog()) },
                { typeof(AppPreferences.PublicationSkinSettings), new AppPreferences.PublicationSkinSettings() }
            };

            // The culture the preferences name, else the one the program's texts are in.
            LocaleSelectorVm = new LocaleSelectorViewModel(new LocaleCatalog());
            if (AppPreferences.Common.CurrentCultureName.IsNullOrEmpty())
                AppPreferences.Common.CurrentCultureName = LocaleSelectorVm.SelectedItem;
            else
                LocaleSelectorVm.SelectedItem = AppPreferences.Common.CurrentCultureName;
            AppPreferences.PublicationSkinSettings skins = AppPreferences.PublicationSkins;
            MagazineSkinSelectorVm = new SkinSelectorViewModel(skins.MagazinePublicationSkin);
            DocumentSkinSelectorVm = new SkinSelectorViewModel(skins.DocumentPublicationSkin);
            BookSkinSelectorVm = new SkinSelectorViewModel(skins.BookPublicationSkin);
            PhotoAlbumSkinSelectorVm = new SkinSelectorViewModel(skins.PhotoAlbumPublicationSkin);
            CatalogSkinSelectorVm = new SkinSelectorViewModel(skins.CatalogPublicationSkin);
            PdfProfilesSelectionBoxVm = new PdfProfilesSelectionBoxViewModel(AppPreferences.ImportProfiles, null, ProjectBase.ProjectType.Catalog, null);
            ImagesProfilesSelectionBoxVm = new ImagesProfilesSelectionBoxViewModel(AppPreferences.ImportProfiles, null, ProjectBase.ProjectType.PhotoAlbum, null);

            RegisterValidationProperties(WorkFolderPathArgs, DocsFolderPathArgs);
            AppPreferences.PropertyChanged3 += AppPreferences_PropertyChanged;

            OKCommand = new RoutedCommand();
            CancelCommand = new RoutedCommand();
            ResetCommand = new RoutedCommand();
            BrowseFolderCommand = new RoutedCommand();
            ResetWebNoticeCommand = new RoutedCommand();
        }

        /// <summary>
        /// OK stores the dialog's choices and closes; the reset asks, then resets the tab its
        /// parameter names; browse takes the args of the folder property it fills.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            base.AddCommandBindings(commandBindings);
            commandBindings.Add(new CommandBinding(OKCommand, OKExecuted2));
            commandBindings.Add(new CommandBinding(CancelCommand, CancelExecuted));
            commandBindings.Add(new CommandBinding(ResetCommand, OKExecuted, CanExecute));
            commandBindings.Add(new CommandBinding(BrowseFolderCommand, BrowseFolderExecuted, BrowseFolderCanExecute));
            commandBindings.Add(new CommandBinding(ResetWebNoticeCommand, NotificationsResetExecuted, NotificationsResetCanExecute));
        }

        protected override void onDispose(bool disposing)
        {
            AppPreferences.PropertyChanged3 -= AppPreferences_PropertyChanged;
            base.onDispose(disposing);
        }
    }
}
