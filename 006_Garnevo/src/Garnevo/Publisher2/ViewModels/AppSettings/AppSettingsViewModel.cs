/*
 * Backs a preferences window. It exposes the editable AppPreferences and UserPreferences, selector
 * view models for the locale, the publication skins and the import profiles, and two folder paths,
 * and it supplies the routed-command handlers for them. Per-tab handlers decide whether a tab
 * differs from its defaults. After a confirmation they reset that tab and rebuild or re-select the
 * affected selectors, raising the static change args so bindings refresh. The save handler
 * validates and creates the two folders, copies the selector choices, profile lists, verbosity and
 * pending work folder back into AppPreferences and Settings.Default, and then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Input;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.Commands;
using Garnevo.Publisher2.Data;
using Garnevo.Publisher2.Data.ImportProfiles;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Properties;
using Garnevo.Publisher2.UITools.MessageBoxes;
using Garnevo.Utilities.Operations;
using Garnevo.Utilities;
using Garnevo.Utilities.Reporting;
using AppPreferencesTab = ContentSources.ContentSource;
using RestartState = Preferences.PreferenceChangeTracker;
using LocaleSelectorViewModel = LocalizationViewModels.LocalizationSettingsViewModel;
using SkinSelectorViewModel = ProjectSettingsViewModels.ProjectSettingsViewModel;
using PdfProfilesSelectionBoxViewModel = Catalog.Sources.SourceProvider;
using ImagesProfilesSelectionBoxViewModel = Catalog.Providers.CatalogProvider;
using LocalApplicationSettings = Garnevo.Publisher2.AppSettings.UserPreferences;
using ProjectBase = Garnevo.Publisher2.Projects.ProjectBase;
using LocalizationViewModels;
using UiCultures;
using ___codefort;

namespace Garnevo.Publisher2.ViewModels.AppSettings
{
    internal partial class AppSettingsViewModel : ValidatingViewModelBase
    {
        # region Event descriptors of properties whose value can be modified from outside of this class.

        /// <summary>
        /// Cached change args, one per property that the handlers below replace or reset. The same
        /// instance is reused for every notification and for comparisons such as the one in
        /// BrowseFolderExecuted, which matches the command parameter against these objects by
        /// reference.
        /// </summary>
        public static PropertyChangedEventArgs LocaleSelectorChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.LocaleSelectorVm);
        public static PropertyChangedEventArgs MagazineSkinChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.MagazineSkinSelectorVm);
        public static PropertyChangedEventArgs DocumentSkinChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.DocumentSkinSelectorVm);
        public static PropertyChangedEventArgs BookSkinChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.BookSkinSelectorVm);
        public static PropertyChangedEventArgs PhotoAlbumSkinChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.PhotoAlbumSkinSelectorVm);
        public static PropertyChangedEventArgs CatalogSkinChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.CatalogSkinSelectorVm);
        public static PropertyChangedEventArgs PdfProfilesChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.PdfProfilesSelectionBoxVm);
        public static PropertyChangedEventArgs ImagesProfilesChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.ImagesProfilesSelectionBoxVm);
        public static PropertyChangedEventArgs DocsFolderPathArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.DocsFolderPath);
        public static readonly PropertyChangedEventArgs WorkFolderPathArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.WorkFolderPath);
        /// <summary>
        /// The name suggests settings in general, but it is built from IsWorkFolderChanged, so
        /// raising it makes bindings re-read whether the pending work folder differs from the saved
        /// one.
        /// </summary>
        public static PropertyChangedEventArgs SettingsChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.IsWorkFolderChanged);
        public static readonly PropertyChangedEventArgs DebugVerbosityChangedArgs = ObservableHelper.CreateArgs<AppSettingsViewModel>(vm => vm.IsDebugVerbosityOn);

        # endregion

        /// <summary>
        /// Maps a type to a registered object. PrefsEditorValidationFromTag casts the entry back,
        /// and CanExecute compares live selectors against these entries to detect edits.
        /// </summary>
        private readonly Dictionary<Type, object> tagToViewModelDictionary;
        /// <summary>
        /// Pending work folder; it stays null until the first read, when WorkFolderPath fills it
        /// lazily.
        /// </summary>
        private string workFolderPath;
        /// <summary>
        /// Null means not yet loaded; IsDebugVerbosityOn fills it from
        /// Settings.Default.LogVerbosityLevel on first read.
        /// </summary>
        private bool? isDebugVerbosityOn;
        /// <summary>
        /// Set once notifications are reset, which disables that command for the rest of this
        /// instance's life.
        /// </summary>
        private bool hasResetNotifications;

        public AppPreferences AppPreferences { get; private set; }
        /// <summary>
        /// Cleared on every AppPreferences change and every work-folder change; read at save to
        /// decide whether the culture name is normalized.
        /// </summary>
        public RestartState RestartInfo { get; private set; }
        public UserPreferences UserPreferences { get; private set; }
        public AppPreferencesTab DefaultTab { get; set; }
        public ICommand OKCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand ResetCommand { get; private set; }
        public ICommand BrowseFolderCommand { get; private set; }
        public ICommand ResetWebNoticeCommand { get; private set; }
        public LocaleSelectorViewModel LocaleSelectorVm { get; set; }
        public SkinSelectorViewModel MagazineSkinSelectorVm { get; set; }
        public SkinSelectorViewModel DocumentSkinSelectorVm { get; set; }
        public SkinSelectorViewModel BookSkinSelectorVm { get; set; }
        public SkinSelectorViewModel PhotoAlbumSkinSelectorVm { get; set; }
        public SkinSelectorViewModel CatalogSkinSelectorVm { get; set; }
        /// <summary>
        /// Builds a fresh list on each read: all system encodings sorted by display name, then
        /// three chosen encodings each moved to the front in turn, so the last one moved ends up
        /// first.
        /// </summary>
        public IEnumerable<EncodingInfo> FtpEncodings
        {
            get
            {
                var encodings = new List<EncodingInfo>(Encoding.GetEncodings());
                var sortedEncodings = encodings.OrderBy(enc => enc.DisplayName).ToList();
                var index = sortedEncodings.FindIndex(enc => enc.CodePage == Encoding.ASCII.CodePage);
                sortedEncodings.MoveItemAtIndexToFirst(index);
                index = sortedEncodings.FindIndex(enc => enc.CodePage == AuxLib.DefaultFtpEncoding.CodePage);
                sortedEncodings.MoveItemAtIndexToFirst(index);
                // Example with three distinct code pages: after the ASCII move the list starts
                // ASCII, after the default move it starts default then ASCII, and after this move
                // it starts configured, default, ASCII.
                index = sortedEncodings.FindIndex(enc => enc.CodePage == AppPreferences.Upload.FtpCommandEncoding.CodePage);
                sortedEncodings.MoveItemAtIndexToFirst(index);
                return sortedEncodings;
            }
        }
        public PdfProfilesSelectionBoxViewModel PdfProfilesSelectionBoxVm { get; private set; }
        public ImagesProfilesSelectionBoxViewModel ImagesProfilesSelectionBoxVm { get; private set; }

        /// <summary>
        /// Reads and writes straight through to AppPreferences.Common, with no pending copy, so a
        /// reset of the common tab changes what this returns; that is why the reset raises
        /// DocsFolderPathArgs.
        /// </summary>
        public string DocsFolderPath 
        { 
            get { return AppPreferences.Common.DocsFolderPath; }
            set
            {
                AppPreferences.Common.DocsFolderPath = value;
                NotifyPropertyChanged(DocsFolderPathArgs);
            }
        }

        public string WorkFolderPath
        { 
            // Prefers a migration folder that an earlier save left in
            // Settings.Default.MigrationWorkFolder and otherwise falls back to
            // Globals.WorkFolderPath; the result is cached in the field until set.
            get { return workFolderPath ?? (workFolderPath = Settings.Default.MigrationWorkFolder.IsNullOrEmpty() 
                ? Globals.WorkFolderPath : Settings.Default.MigrationWorkFolder); }
            set
            {
                workFolderPath = value;
                NotifyPropertyChanged(WorkFolderPathArgs);
                // Also clears RestartInfo and re-raises IsWorkFolderChanged, which depends on this
                // value.
                RisePropertyChangedEvents();
            }
        }

        public bool IsWorkFolderChanged
        {
            // Compares the saved Settings.Default.WorkFolderPath with the pending value, so it
            // turns true as soon as a different folder is chosen, before anything is saved.
            get { return Settings.Default.WorkFolderPath != WorkFolderPath; }
        }

        public bool IsDebugVerbosityOn
        {
            get
            {
                // Level 0 maps to on and any other level to off; the save handler writes 0 or 1
                // back to match.
                if(!isDebugVerbosityOn.HasValue) isDebugVerbosityOn = Settings.Default.LogVerbosityLevel == 0;
                return isDebugVerbosityOn.Value;
            }
            set
            {
                isDebugVerbosityOn = value;
                NotifyPropertyChanged(DebugVerbosityChangedArgs);
            }
        }

        public bool SupportsValidation
        {
            get { return true; }
        }

        /// <summary>
        /// Reacts to AppPreferences property changes: every change resets RestartInfo, and a change
        /// of AutoDownloadUpdates may also show a warning.
        /// </summary>
        void AppPreferences_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RisePropertyChangedEvents();
            if (e.PropertyName == nameof(AppPreferences.SystemSettings.AutoDownloadUpdates)) SetUpdateAutomatically();
        }

        void RisePropertyChangedEvents()
        {
            // Clearing comes first, so handlers of the notification read an already-cleared
            // RestartInfo.
            RestartInfo.Clear();
            NotifyPropertyChanged(SettingsChangedArgs);
        }

        void SetUpdateAutomatically()
        {
            // The warning appears only when the current culture is Italian and
            // HotfixServer.UseJapaneseServer is false; otherwise nothing happens.
            if (AppPreferences.Common.CurrentCulture.Language == CultureLanguage.Italian && !HotfixServer.UseJapaneseServer)
            {
                AppSettingsMessages.CreateUpdateServerWarning().Show();
            }
        }

        # region Private methods.

        /// <summary>
        /// Looks up the entry by T and casts it. A missing key throws, and an entry of another type
        /// throws an InvalidCastException.
        /// </summary>
        T PrefsEditorValidationFromTag<T>() { return (T)tagToViewModelDictionary[typeof(T)]; }

        /// <summary>
        /// Enabled until the reset has run once in this instance.
        /// </summary>
        void NotificationsResetCanExecute(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = !hasResetNotifications; }

        void NotificationsResetExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Resets through the service-located LocalApplicationSettings, then latches the flag
            // so the command disables.
            ServiceLocator.Get<LocalApplicationSettings>().ResetNotifications();
            hasResetNotifications = true;
        }

        /// <summary>
        /// Decides whether a tab's reset is enabled. It is true when that tab's stored values
        /// differ from their defaults or a live selector differs from its registered entry. The
        /// Update tab leaves CanExecute unset, so the command stays disabled there.
        /// </summary>
        void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The unboxing throws if the parameter is null or is not a boxed AppPreferencesTab.
            switch ((AppPreferencesTab)e.Parameter)
            {
                case AppPreferencesTab.Common:
                    e.CanExecute = !IsDefault<AppPreferences.CommonSettings>(AppPreferences.Common);
                    // Side effect: an empty culture name is filled from the registered locale
                    // selector's choice before the comparison below.
                    if (AppPreferences.Common.CurrentCultureName.IsNullOrEmpty()) AppPreferences.Common.CurrentCultureName = PrefsEditorValidationFromTag<LocaleSelectorViewModel>().SelectedItem;
                    // The |= keeps the tab enabled if either the stored common settings are
                    // non-default or the live locale choice differs from the registered one.
                    e.CanExecute |= LocaleSelectorVm.SelectedItem != PrefsEditorValidationFromTag<LocaleSelectorViewModel>().SelectedItem;
                    break;
                case AppPreferencesTab.Import:
                    e.CanExecute = !IsDefault<AppPreferences.ImportProfilesSettings>(AppPreferences.ImportProfiles);
                    break;
                case AppPreferencesTab.Upload:
                    e.CanExecute = !IsDefault<AppPreferences.FtpSettings>(AppPreferences.Upload);
                    break;
                case AppPreferencesTab.System:
                    e.CanExecute = !IsDefault<AppPreferences.SystemSettings>(AppPreferences.System);
                    e.CanExecute |= !IsDefault<UserPreferences.SystemPreferences>(UserPreferences.System);
                    // The System tab also counts a non-default work folder and debug verbosity
                    // being off, because those values live in this class and in Settings rather
                    // than in AppPreferences.System.
                    e.CanExecute |= WorkFolderPath != Globals.DefaultWorkFolderPath;
                    e.CanExecute |= !IsDebugVerbosityOn;
                    break;
                case AppPreferencesTab.PublicationSkins:
                    e.CanExecute = !IsDefault<AppPreferences.PublicationSkinSettings>(AppPreferences.PublicationSkins);
                    // Each of the five skin selectors is compared with the registered
                    // PublicationSkinSettings entry, so changing any one choice enables reset even
                    // while the stored skins are still the defaults.
                    var prefs = PrefsEditorValidationFromTag<AppPreferences.PublicationSkinSettings>();
                    e.CanExecute |= CatalogSkinSelectorVm.SelectedItem != prefs.CatalogPublicationSkin;
                    e.CanExecute |= MagazineSkinSelectorVm.SelectedItem != prefs.MagazinePublicationSkin;
                    e.CanExecute |= DocumentSkinSelectorVm.SelectedItem != prefs.DocumentPublicationSkin;
                    e.CanExecute |= BookSkinSelectorVm.SelectedItem != prefs.BookPublicationSkin;
                    e.CanExecute |= PhotoAlbumSkinSelectorVm.SelectedItem != prefs.PhotoAlbumPublicationSkin;
                    break;
                case AppPreferencesTab.Experimental:
                    e.CanExecute = !IsDefault<AppPreferences.ExperimentalSettings>(AppPreferences.Experimental);
                    break;
                case AppPreferencesTab.Update:
                    break;
            }
        }

        /// <summary>
        /// Resets the tab named by the command parameter once the user confirms; any answer other
        /// than OK returns with nothing changed.
        /// </summary>
        void OKExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var currentTabId = (AppPreferencesTab)e.Parameter;
            if (AppSettingsMessages.CreateResetConfirmation(currentTabId).Show() != MessageResult.OK) return;

            switch (currentTabId)
            {
                case AppPreferencesTab.Common:
                    AppPreferences.ResetCommon();
                    NotifyPropertyChanged(DocsFolderPathArgs);
                    // The locale selector is replaced with a new instance rather than updated, so
                    // its change args must be raised for bindings to pick up the new object.
                    LocaleSelectorVm = new LocaleSelectorViewModel(new LocaleCatalog());
                    NotifyPropertyChanged(LocaleSelectorChangedArgs);
                    break;
                case AppPreferencesTab.Import:
                    AppPreferences.ResetImportProfiles();
                    // Both profile boxes are rebuilt from the freshly reset ImportProfiles, one
                    // for catalog projects and one for photo albums, each followed by its own
                    // notification.
                    PdfProfilesSelectionBoxVm = new PdfProfilesSelectionBoxViewModel(AppPreferences.ImportProfiles,
                                                                                  null, ProjectBase.ProjectType.Catalog, null);
                    NotifyPropertyChanged(PdfProfilesChangedArgs);
                    ImagesProfilesSelectionBoxVm = new ImagesProfilesSelectionBoxViewModel(AppPreferences.ImportProfiles,
                                                                                       null, ProjectBase.ProjectType.PhotoAlbum, null);
                    NotifyPropertyChanged(ImagesProfilesChangedArgs);
                    break;
                case AppPreferencesTab.Upload:
                    // Upload has no rebuilt selector, so no extra notification is raised here.
                    AppPreferences.Upload.ResetDefaults();
                    break;
                case AppPreferencesTab.System:
                    AppPreferences.ResetSystem();
                    // Goes through the WorkFolderPath setter so its args fire and RestartInfo is
                    // cleared; verbosity returns to on, which matches level 0.
                    WorkFolderPath = Globals.DefaultWorkFolderPath;
                    IsDebugVerbosityOn = true;
                    break;
                case AppPreferencesTab.PublicationSkins:
                    // This calls ResetPublicationSkins on the AppPreferences instance. The selectors
                    // are then re-read from this instance's PublicationSkins.
                    AppPreferences.ResetPublicationSkins();
                    UpdateSelectedPublicationSkins();
                    break;
                case AppPreferencesTab.Experimental:
                    AppPreferences.ResetExperimental();
                    break;
                case AppPreferencesTab.Update:
                    break;
            }
        }

        /// <summary>
        /// Pushes the stored skin of each publication type into its selector and raises that
        /// selector's args after each assignment, so every bound view re-reads it.
        /// </summary>
        void UpdateSelectedPublicationSkins()
        {
            CatalogSkinSelectorVm.SelectedItem = AppPreferences.PublicationSkins.CatalogPublicationSkin;
            NotifyPropertyChanged(CatalogSkinChangedArgs);
            MagazineSkinSelectorVm.SelectedItem = AppPreferences.PublicationSkins.MagazinePublicationSkin;
            NotifyPropertyChanged(MagazineSkinChangedArgs);
            DocumentSkinSelectorVm.SelectedItem = AppPreferences.PublicationSkins.DocumentPublicationSkin;
            NotifyPropertyChanged(DocumentSkinChangedArgs);
            BookSkinSelectorVm.SelectedItem = AppPreferences.PublicationSkins.BookPublicationSkin;
            NotifyPropertyChanged(BookSkinChangedArgs);
            PhotoAlbumSkinSelectorVm.SelectedItem = AppPreferences.PublicationSkins.PhotoAlbumPublicationSkin;
            NotifyPropertyChanged(PhotoAlbumSkinChangedArgs);
        }

        void BrowseFolderCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ValidateFolderPath(DocsFolderPathArgs);
        }

        /// <summary>
        /// Saves the dialog in a fixed order. Both paths are validated and created first, and any
        /// failure returns before a single setting is written, leaving the window open with the
        /// error shown. Only then are settings, skins, locale and profiles copied back and the
        /// window closed with OK.
        /// </summary>
        void OKExecuted2(object sender, ExecutedRoutedEventArgs e)
        {
            if (!IsValid(WorkFolderPathArgs, DocsFolderPathArgs)) return;
            if (!SwitchWorkFolder(WorkFolderPath))
            {
                new Message(MessageBoxIcon.Error, Translations.UI.AppSettings.AppPreferencesWindow.WorkFolderError, null).Show();
                return;
            }
            if (!SwitchWorkFolder(DocsFolderPath))
            {
                new Message(MessageBoxIcon.Error, Translations.UI.AppSettings.AppPreferencesWindow.UserDocsFolderError, null).Show();
                return;
            }
            // A work folder is recorded as a migration target only when it differs from the saved
            // one; otherwise the entry is cleared. Example: saved folder A and chosen folder B
            // store B; chosen A stores an empty string.
            Settings.Default.MigrationWorkFolder = Settings.Default.WorkFolderPath != WorkFolderPath ? WorkFolderPath : string.Empty;
            Settings.Default.LogVerbosityLevel = IsDebugVerbosityOn ? 0 : 1;
            AppPreferences.MergeCommon();
            AppPreferences.PublicationSkins.MagazinePublicationSkin = MagazineSkinSelectorVm.SelectedItem;
            AppPreferences.PublicationSkins.DocumentPublicationSkin = DocumentSkinSelectorVm.SelectedItem;
            AppPreferences.PublicationSkins.BookPublicationSkin = BookSkinSelectorVm.SelectedItem;
            AppPreferences.PublicationSkins.PhotoAlbumPublicationSkin = PhotoAlbumSkinSelectorVm.SelectedItem;
            AppPreferences.PublicationSkins.CatalogPublicationSkin = CatalogSkinSelectorVm.SelectedItem;
            AppPreferences.Common.CurrentCultureName = LocaleSelectorVm.SelectedItem;
            // Profiles are replaced wholesale. The current PDF profiles are removed while
            // iterating over an array copy, so deleting does not disturb the enumeration; the
            // selector's items are then added back sorted by name, and the default is taken from
            // the selection.
            var pdfProfiles = PdfProfilesSelectionBoxVm.Items.OrderBy(p => p.Name).ToArray();
            foreach (var profile in AppPreferences.ImportProfiles.PdfProfiles.ToArray())
                AppPreferences.ImportProfiles.DeleteProfile(profile);
            foreach (var profile in pdfProfiles)
                AppPreferences.ImportProfiles.AddProfile(profile);
            // The cast throws if the selected profile is not a PdfImportSettings.ImportProfile; a
            // null selection casts to null.
            AppPreferences.ImportProfiles.Default = (PdfImportSettings.ImportProfile)PdfProfilesSelectionBoxVm.SelectedProfile;
            var imagesProfiles = ImagesProfilesSelectionBoxVm.Items.OrderBy(p => p.Name).ToArray();
            foreach (var profile in AppPreferences.ImportProfiles.ImageProfiles.ToArray())
                AppPreferences.ImportProfiles.DeleteProfile(profile);
            foreach (var profile in imagesProfiles)
                AppPreferences.ImportProfiles.AddProfile(profile);
            // Image profiles go through the same replace-then-set sequence, with the selection
            // stored as ImagesDefault.
            AppPreferences.ImportProfiles.ImagesDefault = (ImportProfileModels.ImportProfile)ImagesProfilesSelectionBoxVm.SelectedProfile;
            // When RestartInfo reports a culture change, the stored name is normalized to the
            // matching entry from the selector's culture list; with no match, the name written
            // above stays.
            if (RestartInfo.IsCurrentCultureChanged)
            {
                var newCulture = LocaleSelectorVm.Cultures.FindByName(AppPreferences.Common.CurrentCulture.Name).FirstOrDefault();
                if (newCulture != null) AppPreferences.Common.CurrentCultureName = newCulture.Name;
            }
            // Result is set before Close so the code that opened the window can read OK
            // afterwards.
            Result = MessageResult.OK;
            Close();
        }

        /// <summary>
        /// Closes with Cancel without writing anything back, though edits made through
        /// DocsFolderPath already went straight into AppPreferences.Common.
        /// </summary>
        void CancelExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Result = MessageResult.Cancel;
            Close();
        }

        /// <summary>
        /// Returns true when the folder exists or could be created. Any exception, such as from a
        /// null or invalid path or denied access, yields false instead of propagating.
        /// </summary>
        bool SwitchWorkFolder(string value)
        {
            try
            {
                var workingFolder = new DirectoryInfo(value);
                if (!workingFolder.Exists) workingFolder.Create();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A docs folder passes when ValidationContext accepts it. A work folder must also have a
        /// final name segment, so a root like C:\ or any path ending in a separator gives an empty
        /// Path.GetFileName and is rejected with its own message. A valid work folder and all other
        /// properties fall through to the base check.
        /// </summary>
        protected override bool ValidateFolderPath(string propertyName, out string message)
        {
            if (propertyName == DocsFolderPathArgs.PropertyName)
            {
                var validation = new ValidationContext();
                var result = validation.Validate(DocsFolderPath, Thread.CurrentThread.CurrentCulture);
                // Error content that is not a string becomes an empty message.
                message = result.ErrorContent as String ?? String.Empty;
                return result.IsValid;
            }
            if (propertyName == WorkFolderPathArgs.PropertyName)
            {
                var validation = new ValidationContext();
                var result = validation.Validate(WorkFolderPath, Thread.CurrentThread.CurrentCulture);
                if (result.IsValid)
                {
                    if (Path.GetFileName(WorkFolderPath).IsNullOrEmpty())
                    {
                        message = Translations.UI.AppSettings.AppPreferencesWindow.AppWorkFolderRootFolderRestrictionMessage;
                        return false;
                    }
                }
                else
                {
                    message = result.ErrorContent as String ?? String.Empty;
                    return false;
                }
            }
            return base.ValidateFolderPath(propertyName, out message);
        }

        /// <summary>
        /// Reports the folder message first; only a property that passes the folder check goes on
        /// to the base validation.
        /// </summary>
        protected override bool ValidateProperty(PropertyChangedEventArgs propertyArgs, IList<string> messages)
        {
            string message;
            if (!ValidateFolderPath(propertyArgs.PropertyName, out message))
            {
                messages.Add(message);
                return false;
            }
            return base.ValidateProperty(propertyArgs, messages);
        }

        void BrowseFolderExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Parameters are matched to the static args by reference, so the view must pass these
            // exact instances; any other parameter does nothing.
            if (e.Parameter == DocsFolderPathArgs)
            {
                var folderBrowser = new System.Windows.Forms.FolderBrowserDialog { ShowNewFolderButton = true };
                folderBrowser.Description = Translations.UI.AppSettings.AppPreferencesWindow.UserDocsFolderDescription;
                folderBrowser.SelectedPath = DocsFolderPath;
                var dialogResult = folderBrowser.ShowDialog();
                // Only an OK result writes the choice, through the setter so notifications fire;
                // cancelling keeps the old path.
                if (dialogResult == System.Windows.Forms.DialogResult.OK) DocsFolderPath = folderBrowser.SelectedPath;
            }
            else if (e.Parameter == WorkFolderPathArgs)
            {
                var folderBrowser = new System.Windows.Forms.FolderBrowserDialog { ShowNewFolderButton = true };
                folderBrowser.Description = Translations.UI.AppSettings.AppPreferencesWindow.WorkFolderDescription;
                folderBrowser.SelectedPath = WorkFolderPath;
                var dialogResult = folderBrowser.ShowDialog();
                // The work folder goes through its setter, which also clears RestartInfo and
                // refreshes IsWorkFolderChanged.
                if (dialogResult == System.Windows.Forms.DialogResult.OK) WorkFolderPath = folderBrowser.SelectedPath;
            }
        }

        #endregion
    }
}
