/*
 * View model for an FTP settings page. It edits the host, port, credentials and passive mode held
 * in FtpInfo, offers the stored FTP sites ordered by most recent use, and checks a connection in
 * the background. Choosing a site in SelectedFtp copies its fields into FtpInfo, and every edit
 * that marks the page dirty also clears RememberSettings. CheckConnection validates host and port,
 * enters the check state and runs ExecuteConnectionCheck as a background operation. Its finished,
 * failed and canceled handlers return to the normal state, detach themselves and set the status
 * shown to the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Garnevo.Publisher2.Logic.Ftp;
using FtpBase = Garnevo.Publisher2.Logic.Ftp.FtpBase;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Translations.ViewModels.Ftp;
using Garnevo.Publisher2.UITools.MessageBoxes;
using Garnevo.Utilities.Operations;
using Garnevo.Utilities.Reporting;

namespace Garnevo.Publisher2.ViewModels.Ftp
{
    class SettingsPageViewModel : PublicationViewModelBase
    {
        /// <summary>
        /// Resolved once in the constructor. It performs both the connection check and the
        /// folder-structure check and supplies the progress callbacks for the operation.
        /// </summary>
        private readonly FtpService mFtpHandler;
        /// <summary>
        /// The most recently started connection check, set in CheckConnectionAction and kept so
        /// Cancel can detach its handlers and cancel it.
        /// </summary>
        private BackgroundOperation connectionOperation;

        public SettingsPageViewModel(FtpInfo ftpInfo, IHostProject projectService)
            : base(ftpInfo, projectService)
        {
            // The initial folder lives only in this view model, not in FtpInfo, so it starts empty
            // until a site is selected.
            mInitialFolder = string.Empty;
            Header = FtpSettingsPageViewModelRes.Header;
            mFtpHandler = ServiceLocator.Resolve<FtpService>();

            // Preselects the stored site whose host matches the host already in FtpInfo, and with
            // no host the most recently used site. With no match SelectedFtp stays null. Selecting
            // copies the site's fields into FtpInfo through the property setters.
            if (!string.IsNullOrWhiteSpace(Host))
            {
                foreach (FtpSiteSettings site in AvailableHosts)
                {
                    if (site.Host == Host)
                    {
                        SelectedFtp = site;
                        break;
                    }
                }
            }
            else if (AvailableHosts.Count != 0)
            {
                SelectedFtp = AvailableHosts[0];
            }

            // Setting IsDirty to true also clears RememberSettings, including any value that the
            // SelectedFtp setter restored just above.
            IsDirty = true;
            // Registers two field-validation states. The check state is entered while a connection
            // check runs, and the meaning of each flag is defined by FieldValidationRule.
            AddState(new FieldValidationRule(NormalStateName, false, true, true, true, false, false, true));
            AddState(new FieldValidationRule(CheckStateName, false, false, true, false, false, false, true));
            GoToState(NormalStateName);
        }

        private List<FtpSiteSettings> mAvailableHosts;
        /// <summary>
        /// Loaded lazily on first read and replaced only by RefreshAvailableHosts, so repository
        /// changes show up after OnActivated.
        /// </summary>
        public List<FtpSiteSettings> AvailableHosts
        {
            get
            {
                if (mAvailableHosts == null)
                    RefreshAvailableHosts();

                return mAvailableHosts;
            }
        }

        private void RefreshAvailableHosts()
        {
            // Sorted newest LastUsed first, which makes index 0 the most recently used site.
            mAvailableHosts = ServiceLocator.Resolve<SettingsRepository>().GetFtpServers()
                .OrderByDescending(server => server.LastUsed).ToList();
        }

        private const string NormalStateName = "normal";
        private const string CheckStateName = "check";


        #region Props

        #region Host
        public static readonly PropertyChangedEventArgs HostChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.Host);
        /// <summary>
        /// Host, Port, PassiveMode, Username and Password read and write FtpInfo directly. A real
        /// change raises PropertyChanged and marks the page dirty, which also clears
        /// RememberSettings.
        /// </summary>
        public string Host
        {
            get { return FtpInfo.Host; }
            set
            {
                if (FtpInfo.Host != value)
                {
                    FtpInfo.Host = value;
                    RaisePropertyChanged(HostChangedArgs);
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Port
        public static readonly PropertyChangedEventArgs PortChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.Port);
        public string Port
        {
            get { return FtpInfo.Port; }
            set
            {
                if (FtpInfo.Port != value)
                {
                    FtpInfo.Port = value;
                    RaisePropertyChanged(PortChangedArgs);
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region InitialFolder
        public static readonly PropertyChangedEventArgs InitialFolderChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.InitialFolder);

        private string mInitialFolder;

        /// <summary>
        /// Unlike the fields backed by FtpInfo, changing this does not mark the page dirty.
        /// </summary>
        public string InitialFolder
        {
            get { return mInitialFolder; }
            set
            {
                if (mInitialFolder != value)
                {
                    mInitialFolder = value;
                    RaisePropertyChanged(InitialFolderChangedArgs);
                }
            }
        }
        #endregion


        #region PassiveMode
        public static readonly PropertyChangedEventArgs PassiveModeChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.PassiveMode);
        public bool PassiveMode
        {
            get { return FtpInfo.PassiveMode; }
            set
            {
                if (FtpInfo.PassiveMode != value)
                {
                    FtpInfo.PassiveMode = value;
                    RaisePropertyChanged(PassiveModeChangedArgs);
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Username
        public static readonly PropertyChangedEventArgs UsernameChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.Username);
        public string Username
        {
            get { return FtpInfo.UserName; }
            set
            {
                // Trimmed before the comparison, so " user" and "user" count as the same value. A
                // null stays null.
                value = value?.Trim();
                if (FtpInfo.UserName != value)
                {
                    FtpInfo.UserName = value;
                    RaisePropertyChanged(UsernameChangedArgs);
                    IsDirty = true;
                }
            }
        }
        #endregion

        #region Password
        public static readonly PropertyChangedEventArgs PasswordChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.Password);
        public string Password
        {
            get { return FtpInfo.Password; }
            set
            {
                // Trimmed like the user name, so leading or trailing spaces never reach FtpInfo.
                value = value?.Trim();
                if (FtpInfo.Password != value)
                {
                    FtpInfo.Password = value;
                    RaisePropertyChanged(PasswordChangedArgs);
                    IsDirty = true;
                }
            }
        }
        #endregion


        /// <summary>
        /// Setting true always clears RememberSettings first. Setting false leaves it unchanged.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return base.IsDirty;
            }
            set
            {
                if (value) RememberSettings = false;
                base.IsDirty = value;
            }
        }


        #region RememberSettings
        public static readonly PropertyChangedEventArgs RememberSettingsChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.RememberSettings);
        /// <summary>
        /// Stored in FtpInfo. Changing it raises PropertyChanged but does not mark the page dirty.
        /// </summary>
        public bool RememberSettings
        {
            get { return FtpInfo.RememberSettings; }
            set
            {
                if (FtpInfo.RememberSettings != value)
                {
                    FtpInfo.RememberSettings = value;
                    RaisePropertyChanged(RememberSettingsChangedArgs);
                }
            }
        }
        #endregion


        #region SelectedFtp

        public static readonly PropertyChangedEventArgs SelectedFtpChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.SelectedFtp);
        private FtpSiteSettings mSelectedFtp;
        /// <summary>
        /// Copies the chosen site's values into the fields through their setters, each of which can
        /// mark the page dirty and clear RememberSettings. Setting null keeps the current field
        /// values.
        /// </summary>
        public FtpSiteSettings SelectedFtp
        {
            get { return mSelectedFtp; }
            set
            {
                if (mSelectedFtp != value)
                {
                    bool oldRememberSettingsValue = RememberSettings;
                    mSelectedFtp = value;
                    if (mSelectedFtp != null)
                    {
                        Host = mSelectedFtp.Host;
                        Port = mSelectedFtp.Port;
                        PassiveMode = mSelectedFtp.PassiveMode;
                        Username = mSelectedFtp.UserName;
                        Password = mSelectedFtp.Password;
                        InitialFolder = mSelectedFtp.InitialFolder;
                        // Restores the flag saved before the copy, so picking a site does not by
                        // itself change RememberSettings.
                        RememberSettings = oldRememberSettingsValue;                        
                    }
                    RaisePropertyChanged(SelectedFtpChangedArgs);
                }
            }
        }
        #endregion

        #region Message

        public static readonly PropertyChangedEventArgs ConnectionStatusChangedArgs =
                ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.ConnectionStatus);
        private string mConnectionResult;
        /// <summary>
        /// Set to the connecting text when a check starts. When it ends, it becomes a success or
        /// failure message, or null.
        /// </summary>
        public string ConnectionStatus
        {
            get { return mConnectionResult; }
            set
            {
                if (mConnectionResult != value)
                {
                    mConnectionResult = value;
                    RaisePropertyChanged(ConnectionStatusChangedArgs);
                }
            }
        }

        #endregion

        #region Is connection successful

        public static readonly PropertyChangedEventArgs IsConnectionSuccessfulChangedArgs =
           ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.IsConnectionSuccessful);
        private bool mConnectionSuccessful;
        public bool IsConnectionSuccessful
        {
            get { return mConnectionSuccessful; }
            set
            {
                if (mConnectionSuccessful != value)
                {
                    mConnectionSuccessful = value;
                    RaisePropertyChanged(IsConnectionSuccessfulChangedArgs);
                }
            }
        }

        #endregion

        #region Is connection status visible

        public static readonly PropertyChangedEventArgs IsConnectionStatusVisibleChangedArgs =
            ObservableHelper.CreateArgs<SettingsPageViewModel>(m => m.IsConnectionStatusVisible);
        private bool mIsConnectionStatusVisible;
        /// <summary>
        /// Hidden when a check starts. It is shown again only when PassiveValidation is set as the
        /// check ends.
        /// </summary>
        public bool IsConnectionStatusVisible
        {
            get { return mIsConnectionStatusVisible; }
            set
            {
                if (mIsConnectionStatusVisible != value)
                {
                    mIsConnectionStatusVisible = value;
                    RaisePropertyChanged(IsConnectionStatusVisibleChangedArgs);
                }
            }
        }

        #endregion
        #endregion

        #region Commands
        /// <summary>
        /// Each read returns a new RelayCommand wrapping CheckConnection.
        /// </summary>
        public ICommand CheckConnectionCommand
        {
            get { return new RelayCommand(CheckConnection); }
        }

        /// <summary>
        /// Stops before any state change when host or port is invalid. Otherwise it marks the async
        /// operation, shows the connecting text, hides the previous status and enters the check
        /// state, and only then starts the background check.
        /// </summary>
        private void CheckConnection(object parameter)
        {
            if (!AllFieldsValid(HostChangedArgs, PortChangedArgs))
                return;

            IsInAsyncOperation = true;
            ConnectionStatus = FtpSettingsPageViewModelRes.Connecting;
            IsConnectionStatusVisible = false;            
            GoToState(CheckStateName);

            CheckConnectionAction();
        }


        public ICommand OpenSettingsCommand
        {
            get { return new RelayCommand(OpenSettings); }
        }

        private void OpenSettings(object parameter)
        {
            AppInstance.Current.OpenSettings();
        }
        #endregion


        /// <summary>
        /// Per-property validation that accepts an empty host or port. An empty host is reported as
        /// an error only by CollectValidationErrors.
        /// </summary>
        protected override bool ValidateProperty(string propertyName, out string result)
        {
            result = string.Empty;
            ushort outPort;
            if (propertyName == HostChangedArgs.PropertyName)
            {
                if (string.IsNullOrWhiteSpace(Host))
                {
                    return true;
                }
                // Host names longer than 255 characters are rejected before the syntax check.
                if (Host.Length > 255)
                {
                    result = FtpSettingsPageViewModelRes.ValidationHostNameLength;
                    return false;
                }
                // Uri.CheckHostName accepts DNS names and IPv4 or IPv6 addresses. For example
                // "ftp.example.com" passes, while "bad host" with an inner space returns Unknown.
                // Outer spaces are trimmed off first.
                if (Uri.CheckHostName(Host.Trim()) == UriHostNameType.Unknown)
                {
                    result = FtpSettingsPageViewModelRes.ValidationInvalidHostName;
                    return false;
                }

                return true;
            }

            if (propertyName == PortChangedArgs.PropertyName)
            {
                if (string.IsNullOrWhiteSpace(Port))
                {
                    return true;
                }

                // ushort.TryParse limits the port to 0 through 65535, so text such as "21a", "-1"
                // or "70000" fails.
                if (!(ushort.TryParse(Port, out outPort) && outPort <= 65535))
                {
                    result = FtpSettingsPageViewModelRes.ValidationInvalidPort;
                    return false;
                }
                
                return true;
            }
            
            // A valid, non-empty folder falls through to the base validation. An invalid one
            // returns with the validator's message in result.
            if (propertyName == InitialFolderChangedArgs.PropertyName)
            {                
                if (string.IsNullOrWhiteSpace(InitialFolder)) return true;                                                

                if (!FolderPathValidator.ValidateFolderPath(InitialFolder, out result))
                    return false;
            }


            // Properties not handled above, and a valid initial folder, are checked by the base
            // class.
            return base.ValidateProperty(propertyName, out result);
        }

        /// <summary>
        /// Adds a message to validationMessage and returns false on the first failure. Here an
        /// empty host is an error, while an empty port is still allowed.
        /// </summary>
        protected override bool CollectValidationErrors(PropertyChangedEventArgs args, IList<string> validationMessage)
        {
            if (args == HostChangedArgs)
            {
                if (string.IsNullOrWhiteSpace(Host))
                {
                    validationMessage.Add(FtpSettingsPageViewModelRes.ValidationHostRequired);
                    return false;
                }
                if (Host.Length > 255)
                {
                    validationMessage.Add(FtpSettingsPageViewModelRes.ValidationHostNameLength);
                    return false;
                }
                if (Uri.CheckHostName(Host.Trim()) == UriHostNameType.Unknown)
                {
                    validationMessage.Add(FtpSettingsPageViewModelRes.ValidationInvalidHostName);
                    return false;
                }

                return true;
            }

            if (args == PortChangedArgs)
            {                
                if (string.IsNullOrWhiteSpace(Port))
                {
                    return true;
                }

                ushort outPort;
                if (!(ushort.TryParse(Port, out outPort) && outPort <= 65535))
                {
                    validationMessage.Add(FtpSettingsPageViewModelRes.ValidationInvalidPort);
                    return false;
                }
                
                return true;
            }
                                                                
            // The initial folder goes to the validator even when empty, unlike in
            // ValidateProperty.
            if (args == InitialFolderChangedArgs)
            {
                string result;
                if (!FolderPathValidator.ValidateFolderPath(InitialFolder, out result))
                {
                    validationMessage.Add(result);
                    return false;
                }
            }

            return base.CollectValidationErrors(args, validationMessage);
        }

        /// <summary>
        /// Only host and port take part in page validation. The initial folder does not.
        /// </summary>
        internal override bool Validate()
        {
            return ValidateProperty(HostChangedArgs) && ValidateProperty(PortChangedArgs);
        }

        /// <summary>
        /// Applies the same host and port test that CheckConnection repeats before starting.
        /// </summary>
        internal override bool CanCheckConnection()
        {
            return AllFieldsValid(HostChangedArgs, PortChangedArgs);
        }

        /// <summary>
        /// Detaches the check's handlers before cancelling it. It then resets the busy flag and the
        /// state itself.
        /// </summary>
        internal override void Cancel()
        {            
            if (connectionOperation != null)
            {
                RemoveCheckOperationEvents(connectionOperation);
                OperationFactory.CancelOperation(connectionOperation);
            }
            // The FTP service is cancelled even when no check operation was started.
            ServiceLocator.Resolve<FtpService>().Cancel();
            IsInAsyncOperation = false;
            GoToState(NormalStateName);
        }

        /// <summary>
        /// Does nothing when no site is selected. Otherwise it reloads the stored sites and
        /// reselects the one with the same host, then restores the initial folder, because
        /// reselection overwrites it. If that host is gone, SelectedFtp becomes null and the fields
        /// keep their values.
        /// </summary>
        internal override void OnActivated(bool enableInputControls)
        {            
            base.OnActivated(enableInputControls);
            if (SelectedFtp == null) return;
            string previousHost = SelectedFtp.Host;
            string previousInitialFolder = mInitialFolder;
            RefreshAvailableHosts();
            SelectedFtp = AvailableHosts.FirstOrDefault(site => site.Host == previousHost);
            InitialFolder = previousInitialFolder;
        }
        

        /// <summary>
        /// Wraps ExecuteConnectionCheck in an operation that reports progress through the FTP
        /// service. It registers the operation, attaches the finished, failed and canceled handlers
        /// and then starts it.
        /// </summary>
        private void CheckConnectionAction()
        {                     
            connectionOperation = OperationFactory.RegisterOperation(OperationFactory.AttachProgressReporting(
                OperationFactory.CreateOperation(new OperationExecutionDelegate(ExecuteConnectionCheck), true)
                , mFtpHandler.OperationAccepted
                , mFtpHandler.OperationExecutionCompleted));

            OperationFactory.AddFinishedEvent(connectionOperation, OnCheckFinished);
            OperationFactory.AddFailedEvent(connectionOperation, OnCheckFailed);
            OperationFactory.AddCanceledEvent(connectionOperation, OnCheckCanceled);

            connectionOperation.Execute();
        }

        private FtpBase.FtpResult CheckFtpConnection()
        {
            return mFtpHandler.CheckConnection(FtpInfo);
        }

        /// <summary>
        /// Shows a success message box on every successful check. The status text is shown only
        /// when PassiveValidation is set and is cleared otherwise.
        /// </summary>
        private void OnCheckFinished(object s, OperationFinishedEventArgs eventArgs)
        {
            GoToState(NormalStateName);                    
            IsInAsyncOperation = false;
            RemoveCheckOperationEvents((BackgroundOperation) s);
            Message.ShowInformation(string.Empty, FtpSettingsPageViewModelRes.CheckConnectionSuccessful);

            if (!PassiveValidation)
            {
                IsConnectionStatusVisible = false;
                ConnectionStatus = null;                        
            }
            else
            {
                ConnectionStatus = string.Format("{0} {1}", FtpSettingsPageViewModelRes.ConnectionWithGivenParameters,
                    FtpSettingsPageViewModelRes.Successful);
                IsConnectionStatusVisible = true;
                IsConnectionSuccessful = true;
            }                    
        }

        /// <summary>
        /// ExecuteConnectionCheck cancels the operation when a check result is unsuccessful, so
        /// with PassiveValidation a cancellation is reported as a failed connection.
        /// </summary>
        private void OnCheckCanceled(object s, OperationCanceledEventArgs eventArgs)
        {
            GoToState(NormalStateName);                    
            IsInAsyncOperation = false;
            RemoveCheckOperationEvents((BackgroundOperation) s);

            if (!PassiveValidation)
            {
                IsConnectionStatusVisible = false;
                ConnectionStatus = null;                        
            }
            else
            {
                ConnectionStatus = string.Format("{0} {1}", FtpSettingsPageViewModelRes.ConnectionWithGivenParameters,
                    FtpSettingsPageViewModelRes.Failed);
                IsConnectionStatusVisible = true;
                IsConnectionSuccessful = false;
            }
        }

        /// <summary>
        /// Exceptions from the check end up here. Without PassiveValidation the status is only
        /// cleared and no dialog or log entry is produced.
        /// </summary>
        private void OnCheckFailed(object s, OperationFailedEventArgs eventArgs)
        {
            GoToState(NormalStateName);                    
            IsInAsyncOperation = false;
            RemoveCheckOperationEvents((BackgroundOperation) s);
            if (!PassiveValidation)
            {
                IsConnectionStatusVisible = false;
                ConnectionStatus = null;                        
                return;
            }

            ConnectionStatus = string.Format("{0} {1}", FtpSettingsPageViewModelRes.ConnectionWithGivenParameters,
                FtpSettingsPageViewModelRes.Failed);
            IsConnectionStatusVisible = true;
            IsConnectionSuccessful = false;

            ValidationNode r = new ValidationNode();
            // Errors that ValidationNode reports as remote are shown to the user as a warning
            // dialog. All others go to the error log.
            if (r.ReportIsRemote(eventArgs.Error))
            {
                Message message = MessageBoxFactory.ErrorMessage(r.GetMessageText(eventArgs.Error));
                message.Icon = MessageBoxIcon.Warning;
                message.ShowDialog();
            }
            else
            {   
                ErrorLogger.Exception(eventArgs.Error);
            }
        }

        /// <summary>
        /// Accepts null. It unsubscribes all three handlers so the operation's events no longer
        /// reference this view model.
        /// </summary>
        private void RemoveCheckOperationEvents(BackgroundOperation operation)
        {
            if (operation == null)
                return;
            operation.Finished -= OnCheckFinished;
            operation.Failed -= OnCheckFailed;
            operation.Canceled -= OnCheckCanceled;
        }

        internal override void Refresh()
        {
        }

        /// <summary>
        /// Runs as the background operation. It reports zero progress, checks the connection with
        /// the current FtpInfo, then checks the folder structure at the root. An unsuccessful
        /// result at either step cancels the operation, yet the result is still stored through
        /// SetResult.
        /// </summary>
        private void ExecuteConnectionCheck(OperationContext o)
        {
            o.ReportProgress(0d, null);
            FtpBase.FtpResult result;
            try
            {
                result = CheckFtpConnection();
            }
            catch (Exception)
            {
                // If the exception arrives while cancellation is pending, the operation is marked
                // cancelled before the exception is rethrown.
                if (o.CancellationPending) o.Cancel();
                throw;
            }
            
            if (result.Successful())
            {                            
                // Reached only after a successful connection, and its result replaces the
                // connection result.
                result = mFtpHandler.CheckFolderStructure(@"/", true);
                if (o.CancellationPending)
                    o.Cancel();

                if (!result.Successful())
                    o.Cancel();
            }
            else
            {
                o.Cancel();
            }
            o.SetResult(result);
        }
    }
}
