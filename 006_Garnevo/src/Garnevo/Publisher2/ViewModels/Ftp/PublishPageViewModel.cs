/*
 * View model for the FTP publish settings page. It exposes the destination path, HTML index file
 * name, files folder name, index file encoding and assets folder name, each read from and written
 * to ActualModel, and owns an FtpBrowserViewModel for picking the remote folder. Edits are checked
 * two ways: ValidateProperty lets empty values pass, while CollectPropertyErrors reports them as
 * required, and both hand unmatched properties to the base class. CheckPageCompleted joins those
 * checks with the browser's connection state, and publication state changes decide whether the
 * page can be edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Input;

namespace Garnevo.Publisher2.ViewModels.Ftp
{
    /// <summary>
    /// View model for the step 'Settings' in both layout and content publish process.
    /// </summary>
    class PublishPageViewModel : PublicationViewModelBase
    {
        private string _state;
        private bool? _connectionState;

        /// <summary>
        /// State strings passed to ChangeState and compared in OnPublicationStateChanged; being
        /// static, they are shared by every instance.
        /// </summary>
        public static string ReconnectState;
        public static string ReadyState;
        public static string BusyState;

        #region ViewModel properties

        /// <summary>
        /// Each property has one static args instance, used both to raise its change and to
        /// identify it in validation.
        /// </summary>
        public static readonly PropertyChangedEventArgs PathChangedArgs = new PropertyChangedEventArgs("Path");
        public string Path
        {
            get
            { 
                return ActualModel.DestinationPath;
            }
            set
            { 
                // This guard skips the model write and the notification when the value is
                // unchanged; FilesFolderName and AssetsFolderName have no guard and notify on
                // every set.
                if (ActualModel.DestinationPath == value) return;
                ActualModel.DestinationPath = value;
                OnPropertyChanged(PathChangedArgs);
            }
        }

        public static readonly PropertyChangedEventArgs HtmlIndexFileNameChangedArgs = new PropertyChangedEventArgs("HtmlIndexFileName");
        public string HtmlIndexFileName
        {
            get
            {
                return ActualModel.HtmlIndexFileName;
            }
            set
            {
                if (ActualModel.HtmlIndexFileName == value) return;
                ActualModel.HtmlIndexFileName = value;
                OnPropertyChanged(HtmlIndexFileNameChangedArgs);
            }
        }

        public static readonly PropertyChangedEventArgs FilesFolderNameChangedArgs = new PropertyChangedEventArgs("FilesFolderName");
        public string FilesFolderName
        {
            get
            {
                return ActualModel.HtmlFilesFolderName;
            }
            set
            {
                ActualModel.HtmlFilesFolderName = value;
                OnPropertyChanged(FilesFolderNameChangedArgs);
            }
        }

        public static readonly PropertyChangedEventArgs HtmlIndexFileEncodingChangedArgs = new PropertyChangedEventArgs("HtmlIndexFileEncoding");
        public IEnumerable<EncodingInfo> AllEncodings
        {
            // Fetched from the catalog for the current model on every read, not cached.
            get { return EncodingCatalog.GetSupportedEncodings(ActualModel); }
        }
        public EncodingInfo HtmlIndexFileEncoding
        {
            get
            {
                return ActualModel.HtmlIndexFileEncoding;
            }
            set
            {
                // Null is ignored, so the model keeps its last encoding when a picker clears its
                // selection.
                if (value == null) return;
                ActualModel.HtmlIndexFileEncoding = value;
                OnPropertyChanged(HtmlIndexFileEncodingChangedArgs);
            }
        }



        public static readonly PropertyChangedEventArgs AssetsFolderNameChangedArgs
            = new PropertyChangedEventArgs("AssetsFolderName");
        public string AssetsFolderName
        {
            get
            {
                return ActualModel.AssetsFolderName;
            }
            set
            {
                ActualModel.AssetsFolderName = value;
                OnPropertyChanged(AssetsFolderNameChangedArgs);
            }
        }

        /// <summary>
        /// Gets whether the assets folder name can be specified.
        /// </summary>
        public bool IsSpecifyAssetsFolderAllowed
        {
            // Always false, so the assets-folder branches in both validation methods are skipped
            // and AssetsFolderName is checked by the base class instead.
            get { return false; }
        }

        /// <summary>
        /// A plain field behind get and set: changing it raises no PropertyChanged, so a bound view
        /// does not refresh.
        /// </summary>
        public string StatusText
        {
            get { return _state; }
            set { _state = value; }
        }

        private FtpBrowserViewModel ftpBrowser;

        public FtpBrowserViewModel FtpBrowser
        {
            get { return ftpBrowser; }
            private set { ftpBrowser = value; }
        }


        public ICommand NavigateCommand
        {
            // Builds a new RelayCommand on each read; the command parameter is ignored and the
            // browse is left to AppInstance.
            get { return new RelayCommand(p => FileBrowseCommandExecuted(p)); }
        }

        #endregion ViewModel properties

        #region Method overrides

        private void FileBrowseCommandExecuted(object obj)
        {
            AppInstance.Current.FtpBrowseCommandExecuted();
        }

        private void OnFolderSelected(object sender, EventArgs e)
        {
          // While the page is disabled, for example during publishing, a folder choice does not
          // change Path.
          if (!IsEnabled)
              return;

            // Going through the Path setter raises the change before the page is set to
            // ReadyState.
            Path = FtpBrowser.Root.FolderPath;
            ChangeState(ReadyState);
        }

        private void OnCommandStateChanged(object sender, PropertyChangedEventArgs e)
        {
            // A CanExecute change raised while isChangingState is false closes the FTP browser;
            // one raised during a state change leaves it open.
            if (e.PropertyName == PublicationViewModelBase.CanExecuteChangedArgs.PropertyName && !isChangingState)
            {
                FtpBrowser.Close();
            }
        }
        
        protected override bool ValidateProperty(string name, out string msg)
        {
            // msg starts empty, so every true result carries no message; a failing validator fills
            // it through its out parameter.
            msg = string.Empty;

            if (name == PathChangedArgs.PropertyName)
            {
                // Empty passes here because the required check lives in CollectPropertyErrors; a
                // valid path does not return but falls through the other name tests to the base
                // check.
                if (string.IsNullOrEmpty(Path)) return true;

                if (!FolderPathValidator.IsValidPath(Path, out msg)) return false;
            }

            if (name == FilesFolderNameChangedArgs.PropertyName)
            {
                if (string.IsNullOrEmpty(FilesFolderName)) return true;

                if (!FolderPathValidator.IsValidName(FilesFolderName, out msg)) return false;
                // The length limit is tested after the name check, so a valid 256-character name
                // still fails, with the length message.
                if (FilesFolderName.Length > 255)
                {
                    msg = Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationFilesFolderLength;
                    return false;
                }
                return true;
            }

            // The index file name follows the same rules as the files folder name but uses its own
            // length message.
            if (name == HtmlIndexFileNameChangedArgs.PropertyName)
            {
                if (string.IsNullOrEmpty(HtmlIndexFileName)) return true;

                if (!FolderPathValidator.IsValidName(HtmlIndexFileName, out msg)) return false;
                if (HtmlIndexFileName.Length > 255)
                {
                    msg = Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationIndexFileLength;
                    return false;
                }
                return true;
            }

            if (name == HtmlIndexFileEncodingChangedArgs.PropertyName)
            {
                // No reason to validate this property because it is a "picker"
                return true;
            }

            if (name == AssetsFolderNameChangedArgs.PropertyName
                && IsSpecifyAssetsFolderAllowed)
            {
                if (string.IsNullOrEmpty(AssetsFolderName)) return true;

                return FolderPathValidator.IsValidName(AssetsFolderName, out msg);
            }

            // Names not handled above, and a Path that passed its checks, are validated by the
            // base class.
            return base.ValidateProperty(name, out msg);
        }


        protected override bool CollectPropertyErrors(PropertyChangedEventArgs e, IList<string> messageCollection)
        {
            string msg;

            // Comparison is by reference, so only the static args instances match; a new
            // PropertyChangedEventArgs with the same name falls through to the base.
            if (e == PathChangedArgs)
            {
                if (string.IsNullOrEmpty(Path))
                {
                    // Unlike ValidateProperty, an empty path here is an error with the required
                    // message.
                    messageCollection.Add(Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationPathRequired); return false;
                }

                // A valid path falls through to the base, as in ValidateProperty.
                if (!FolderPathValidator.IsValidPath(Path, out msg))
                {
                    messageCollection.Add(msg); return false;
                }
            }

            if (e == FilesFolderNameChangedArgs)
            {

                // Required, valid-name and length checks run in that order and stop at the first
                // failure, so this branch adds at most one message.
                if (string.IsNullOrEmpty(FilesFolderName))
                {
                    messageCollection.Add(Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationFilesFolderNameRequired);
                    return false;
                }

                if (!FolderPathValidator.IsValidName(FilesFolderName, out msg))
                {
                    messageCollection.Add(msg); return false;
                }
                if (FilesFolderName.Length > 255)
                {
                    messageCollection.Add(
                        Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationFilesFolderLength);
                    return false;
                }
                return true;
            }

            if (e == HtmlIndexFileNameChangedArgs)
            {
                if (string.IsNullOrEmpty(HtmlIndexFileName))
                {
                    messageCollection.Add(Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationHtmlIndexFileNameRequired);
                    return false;
                }

                if (!FolderPathValidator.IsValidName(HtmlIndexFileName, out msg))
                {
                    messageCollection.Add(msg);
                    return false;
                }
                if(HtmlIndexFileName.Length>255)
                {
                    messageCollection.Add(
                        Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationIndexFileLength);
                    return false;
                }
                return true;
            }

            if (e == HtmlIndexFileEncodingChangedArgs)
            {
                // Null can come only from the model itself, since the setter ignores null.
                if (HtmlIndexFileEncoding == null)
                {
                    messageCollection.Add(Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationHtmlIndexFileEncodingRequired);
                    return false;
                }
                return true;
            }

            if (e == AssetsFolderNameChangedArgs
                && IsSpecifyAssetsFolderAllowed)
            {
                if (string.IsNullOrEmpty(AssetsFolderName))
                {
                    messageCollection.Add(Translations.ViewModels.Ftp.FtpPublishSettingsPageViewModelRes.ValidationAssetsFolderNameRequired);
                    return false;
                }

                if (!FolderPathValidator.IsValidName(AssetsFolderName, out msg))
                {
                    messageCollection.Add(msg);
                    return false;
                }
                return true;
            }

            return base.CollectPropertyErrors(e, messageCollection);
        }

        #endregion Method overrides

        #region Base class method overrides

        internal override void Cancel()
        {
            // Cancelling this page cancels only the FTP browser.
            FtpBrowser.Cancel();
        }

        /// <summary>
        /// For the current page is sufficent if the user does not have any error in the information he has offered so far.
        /// Any other (ie domain) validation errors do not affect the 'complete' status of this page.
        /// </summary>
        internal override bool CheckPageCompleted()
        {
            // Checks run left to right and stop at the first failure; even with every property
            // valid, the page is complete only while the browser shows no connection error and is
            // not connecting.
            return
                ValidateProperty(PathChangedArgs) &&
                ValidateProperty(FilesFolderNameChangedArgs) &&
                ValidateProperty(HtmlIndexFileNameChangedArgs) &&
                ValidateProperty(HtmlIndexFileEncodingChangedArgs) &&
                ValidateProperty(AssetsFolderNameChangedArgs) &&

                !FtpBrowser.ConnectionErrorTextVisible && !FtpBrowser.IsConnecting;
        }

        internal override bool HasChanges()
        {
            return EvaluatePageProperties(
                PathChangedArgs,
                FilesFolderNameChangedArgs,
                HtmlIndexFileEncodingChangedArgs,
                HtmlIndexFileNameChangedArgs,
                AssetsFolderNameChangedArgs);
        }

        internal override void Refresh()
        {
            FtpBrowser.Refresh();
        }

        internal override void SetBusy(bool busy)
        {
            // Going busy shows ReconnectState and refreshes the browser; leaving busy only sets
            // ReadyState and does not refresh.
            if (busy)
            {
                ChangeState(ReconnectState);
                FtpBrowser.Refresh();
                return;
            }

            ChangeState(ReadyState);
        }

        protected override void OnPublicationStateChanged(string state)
        {
            // Both flags are reset before the state is tested, so each state starts out disabled
            // and not finished.
            FtpPublicationFinishedSuccessfully = false;
            IsEnabled = false;

            if (state == PublicationViewModelBase.STATE_RUNNING)
            {
                IsEnabled = false;
                return;
            }
            else if (state == PublicationViewModelBase.STATE_DONE)
            {
                // Only the done state marks the FTP publication as successful, and the page stays
                // disabled.
                IsEnabled = false;
                FtpPublicationFinishedSuccessfully = true;
                return;
            }
            else if (state == PublishPageViewModel.BusyState)
            {
                IsEnabled = false;
                return;
            }

            // Any state other than running, done or BusyState makes the page editable again.
            FtpPublicationFinishedSuccessfully = false;
            IsEnabled = true;
        }

        #endregion Base class method overrides
    }
}
