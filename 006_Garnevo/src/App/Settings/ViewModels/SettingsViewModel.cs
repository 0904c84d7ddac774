/*
 * Holds the state and commands behind a settings dialog that extends DialogWindowBase. The
 * constructor stores the preference objects it is given and then builds the OK and Cancel
 * commands. Each command records a button result in m_dialogResult and then closes the window. A
 * static constructor builds the PropertyChangedEventArgs for the bindable properties once, and
 * those instances are shared by every SettingsViewModel. IsWorkFolderChanged compares the edited
 * work folder with the persisted application setting. The static helpers at the end test
 * EncodingInfo entries by name and code page, and turn encodings and import profiles into display
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows.Input;
using App.Expressions;
using App.Presentation;
using Catalog.Providers;
using Catalog.Sources;
using ContentSources;
using ImportModels;
using LocalizationViewModels;
using Garnevo.Publisher2.AppSettings;
using Preferences;
using ProjectSettingsViewModels;

namespace App.Settings.ViewModels
{
    /// <summary>
    /// View model for the settings dialog window.
    /// </summary>
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    internal class SettingsViewModel : DialogWindowBase
    {
        #region SettingsViewModel members

        /// <summary>
        /// Runs once per AppDomain, before the type is first used. Each lambda selects a property,
        /// so the event args carry that property's name, and renaming the property keeps them in
        /// step. The static readonly fields below have no initializers, so they are assigned only
        /// here.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        static SettingsViewModel()
        {
            LocaleSelectorVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.LocaleSelectorVm);

            MagazineSkinSelectorVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.MagazineSkinSelectorVm);

            DocumentSkinSelectorVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.DocumentSkinSelectorVm);

            BookSkinSelectorVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.BookSkinSelectorVm);

            PhotoAlbumSkinSelectorVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.PhotoAlbumSkinSelectorVm);

            CatalogSkinSelectorVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.CatalogSkinSelectorVm);

            PdfProfilesSelectionBoxVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.PdfProfilesSelectionBoxVm);

            ImagesProfilesSelectionBoxVmChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.ImagesProfilesSelectionBoxVm);

            DocsFolderPathArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.DocsFolderPath);

            WorkFolderPathArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.WorkFolderPath);

            IsWorkFolderChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.IsWorkFolderChanged);

            IsDebugVerbosityOnArgs = NotifyPropertyBase.CreateChangedArgsFor<SettingsViewModel>(x => x.IsDebugVerbosityOn);
        }

        /// <summary>
        /// Cached event args for LocaleSelectorVm, shared by every instance so raising the
        /// notification allocates nothing new.
        /// </summary>
        public static readonly PropertyChangedEventArgs LocaleSelectorVmChangedArgs;

        public static readonly PropertyChangedEventArgs MagazineSkinSelectorVmChangedArgs;

        public static readonly PropertyChangedEventArgs DocumentSkinSelectorVmChangedArgs;

        public static readonly PropertyChangedEventArgs BookSkinSelectorVmChangedArgs;

        public static readonly PropertyChangedEventArgs PhotoAlbumSkinSelectorVmChangedArgs;

        public static readonly PropertyChangedEventArgs CatalogSkinSelectorVmChangedArgs;

        public static readonly PropertyChangedEventArgs PdfProfilesSelectionBoxVmChangedArgs;

        public static readonly PropertyChangedEventArgs ImagesProfilesSelectionBoxVmChangedArgs;

        private readonly Dictionary<Type, object> typeValues = new Dictionary<Type, object>();

        public static readonly PropertyChangedEventArgs DocsFolderPathArgs;

        public static readonly PropertyChangedEventArgs WorkFolderPathArgs;

        /// <summary>
        /// Starts as null, so DocsFolderPath reads null until something assigns it.
        /// </summary>
        private String docsFolderPath = null;

        public static readonly PropertyChangedEventArgs IsWorkFolderChangedArgs;

        public static readonly PropertyChangedEventArgs IsDebugVerbosityOnArgs;

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        private Boolean? optionalFlag;

        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        private Boolean flag;

        /// <summary>
        /// AppPreferences, RestartInfo and UserPreferences are assigned once in the constructor;
        /// their private setters keep outside code from replacing them.
        /// </summary>
        public AppPreferences AppPreferences { get; private set; }

        public PreferenceChangeTracker RestartInfo { get; private set; }

        public UserPreferences UserPreferences { get; private set; }

        public ContentSource DefaultTab { get; set; }

        public ICommand OKCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand ResetCommand { get; private set; }

        public ICommand BrowseFolderCommand { get; private set; }

        public ICommand ResetWebNoticeCommand { get; private set; }

        public LocalizationSettingsViewModel LocaleSelectorVm { get; set; }

        public ProjectSettingsViewModel MagazineSkinSelectorVm { get; set; }

        public ProjectSettingsViewModel DocumentSkinSelectorVm { get; set; }

        public ProjectSettingsViewModel BookSkinSelectorVm { get; set; }

        public ProjectSettingsViewModel PhotoAlbumSkinSelectorVm { get; set; }

        public ProjectSettingsViewModel CatalogSkinSelectorVm { get; set; }

        public IEnumerable<EncodingInfo> FtpEncodings { get; }

        public SourceProvider PdfProfilesSelectionBoxVm { get; private set; }

        public CatalogProvider ImagesProfilesSelectionBoxVm { get; private set; }

        /// <summary>
        /// Reads and writes docsFolderPath directly; the accessors do nothing else.
        /// </summary>
        public String DocsFolderPath
        {
            [SuppressMessage("ReSharper", "ConvertToAutoProperty")]
            get { return docsFolderPath; }
            set { docsFolderPath = value; }
        }

        public String WorkFolderPath { get; set; }

        /// <summary>
        /// Recomputed on every read against the persisted Settings.Default.WorkFolderPath. String
        /// != is an ordinal, case-sensitive comparison, so "C:\Work" against "c:\work" counts as
        /// changed, while null against null does not.
        /// </summary>
        public Boolean IsWorkFolderChanged => WorkFolderPath != Garnevo.Publisher2.Properties.Settings.Default.WorkFolderPath;

        public Boolean IsDebugVerbosityOn { get; set; }

        /// <summary>
        /// Returns true on every read; nothing in this class can change it.
        /// </summary>
        public Boolean IsHiddenPropertiesVisible => true;

        /// <summary>
        /// The arguments are stored as given, with no null checks. InitializeCommands runs last, so
        /// the commands are built only after the preference objects are in place.
        /// </summary>
        public SettingsViewModel(
            AppPreferences appPreferences,
            PreferenceChangeTracker restartInfo,
            UserPreferences userPreferences,
            ContentSource defaultTab
            )
        {
            AppPreferences = appPreferences;
            RestartInfo = restartInfo;
            UserPreferences = userPreferences;
            DefaultTab = defaultTab;

            InitializeCommands();
        }

        /// <summary>
        /// Has an empty body; this override adds no cleanup when the dialog is disposed.
        /// </summary>
        protected override void onDispose(Boolean disposing)
        {
        }

        /// <summary>
        /// OK sets m_dialogResult before calling Close, so code that reads the result when the
        /// window closes sees OK rather than the earlier value. Its canExecute returns IsValid, so
        /// the OK button follows the validation state. Cancel follows the same pattern with
        /// ButtonResult.Cancel and is built without a canExecute delegate.
        /// </summary>
        private void InitializeCommands()
        {
            OKCommand = new RelayCommand(
                (execute) => { m_dialogResult = Dialogs3.ButtonResult.OK; Close(); },
                (canExecute) => IsValid);

            CancelCommand = new RelayCommand(
                (execute) => { m_dialogResult = Dialogs3.ButtonResult.Cancel; Close(); });
        }

        private T GetService<T>()
        {
            return default(T);
        }

        /// <summary>
        /// Returns true whatever value is passed in.
        /// </summary>
        private Boolean CanExecuteFor<T>(T property)
        {
            return true;
        }

        /// <summary>
        /// Sets errorMessage to an empty string and returns false for any property name.
        /// </summary>
        protected override Boolean validatePropertyNow(String propertyName, out String errorMessage)
        {
            errorMessage = "";
            return false;
        }

        /// <summary>
        /// Validates the specified property on demand. This method will be called when the current state requires the entire view to be re-validated.
        /// </summary>
        /// <param name="propertyChangedEventArgs">The property changed event args. Will be null if the view model can not specify which property has been changed.</param>
        /// <param name="errorMessages">A list to be populated with error messages if a problem occurs.</param>
        /// <returns><b>true</b> if the property was valid; <b>false</b> otherwise.</returns>
        protected override Boolean validatePropertyOnDemand(PropertyChangedEventArgs propertyChangedEventArgs, IList<String> errorMessages)
        {
            // Returns true for any arguments, including null event args, and adds nothing to
            // errorMessages.
            return true;
        }

        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        [SuppressMessage("ReSharper", "UnusedMember.Local")]
        private static String GetEncodingText(EncodingInfo item) => item.ToString();

        /// <summary>
        /// Reports an encoding when its name is unicodeFFFE or its code page is 65000 or higher.
        /// Because || short-circuits, GetEncoding is not called when the name already matches. For
        /// example, code page 65001 gives true and 1252 gives false.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private static Boolean IsUnsupportedEncoding(EncodingInfo item)
        {
            var result =
                item.Name == "unicodeFFFE" || // "The allowable encodings are 'unicodeFFFE'."
                item.GetEncoding().CodePage >= 65000; // "An error occurred during a Windows Shell operation. The underlying error was: Cannot change character set to 'Unicode (UTF-7)'."

            return result;
        }

        /// <summary>
        /// The range check is inclusive at both ends, from 37 up to 50937. Code page 1252 passes,
        /// while 20 and 65001 fail.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private static Boolean IsCodePageInRange(EncodingInfo item)
        {
            var v = item.GetEncoding().CodePage;
            var result = 
                v >= 37 && // IBM037 (IANA name: IBM037) Origin: IBM EBCDIC US-Canada - 0037
                v <= 50937; // US-Canada (EBCDIC)

            return result;
        }

        /// <summary>
        /// Tests the code page for an exact match against a fixed set of values. A value that
        /// appears more than once in the expression counts the same as a single entry. For example,
        /// 850 gives true and 65001 gives false. Unlike the helpers above, this method is not
        /// static.
        /// </summary>
        [SuppressMessage("ReSharper", "UnusedParameter.Local")]
        private Boolean IsSupportedCodePage(EncodingInfo item)
        {
            var v = item.GetEncoding().CodePage;
            var result = v == 850 || v == 1252 || v == 28591 || v == 28603 || v == 28605 || v == 57002 || v == 50220 || v == 50221 || v == 20127 || v == 21427 || v == 21866 || v == 26747 || v == 28592 || v == 28594 || v == 28598 || v == 28599 || v == 38598 || v == 50227 || v == 862 || v == 866 || v == 863 || v == 866 || v == 866 || v == 866 || v == 866 || v == 866 || v == 866 || v == 866 || v == 866 || v == 866 || v == 866 || v == 21866 || v == 28595 || v == 28597 || v == 20866 || v == 51932 || v == 21866 || v == 28595 || v == 1250 || v == 1251 || v == 1253 || v == 1254 || v == 1255 || v == 1256 || v == 1257 || v == 1258 || v == 950 || v == 21027 || v == 20005 || v == 28596 || v == 28593 || v == 870 || v == 58002 || v == 58002 || v == 1361 || v == 950 || v == 857 || v == 933 || v == 936 || v == 932 || v == 20005 || v == 51936 || v == 50225 || v == 885 || v == 932 || v == 949 || v == 37 || v == 273 || v == 274 || v == 277 || v == 278 || v == 280 || v == 281 || v == 284 || v == 285 || v == 290 || v == 297 || v == 300 || v == 420 || v == 423 || v == 424 || v == 500 || v == 775 || v == 870 || v == 875 || v == 880 || v == 905 || v == 1026;
            return result;
        }

        /// <summary>
        /// GetProfileName and GetProfileText both call ToString on the profile, so for any one
        /// profile they return the same string.
        /// </summary>
        private static String GetProfileName(ImportProfileBase item) => item.ToString();

        private static String GetProfileText(ImportProfileBase item) => item.ToString();
        #endregion
    }
}
