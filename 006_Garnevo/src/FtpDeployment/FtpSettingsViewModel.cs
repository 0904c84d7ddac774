using Collections5;
using Hosting3;
using ErrorMessaging;
using DialogMessaging;
namespace FtpDeployment
{
    using DialogOptions;

    using CommonServiceLocator;

    using PublishWizard;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Input;



    using FileEnumeration;

    using FileSystem;



    using ShowEvents;

    using App.Expressions;

    using FtpConfiguration;



    /// <summary>
    /// View model for the FTP server settings page.
    /// </summary>
    internal class FtpSettingsViewModel : WizardPage
    {
        /// <summary>
        /// The task that holds the configured hosts.
        /// </summary>
        private Registry.IInfoRegistry executableTask;

        /// <summary>
        /// The file system.
        /// </summary>
        private readonly IFileSystem2 fileSystem = ServiceLocator.Current.GetInstance<IFileSystem2>();

        public FtpSettingsViewModel(FtpPublishing.FtpPublicationSettings settings) : base(settings)
        {
            this.CheckConnectionCommand = new RoutedCommand();
            this.DeleteServerCommand = new RoutedCommand();
        }

        /// <summary>
        /// The editor session.
        /// </summary>
        private IEditorSession editorSession;

        /// <summary>
        /// The available hosts.
        /// </summary>
        private ObservableCollection<FtpServerConnectionInfo> availableHosts;

        /// <summary>
        /// Gets the availabale hosts
        /// </summary>
        public ObservableCollection<FtpServerConnectionInfo> AvailableHosts
        {
            get
            {
                return this.availableHosts;
            }
        }

        /// <summary>
        /// These cached arguments are reused for every notification, so the setters do not allocate
        /// a new event args object on each change.
        /// </summary>
        public static readonly PropertyChangedEventArgs HostChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.Host);

        public static readonly PropertyChangedEventArgs PortChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.Port);

        public static readonly PropertyChangedEventArgs DefaultFtpFolderChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.DefaultFtpFolder);

        public static readonly PropertyChangedEventArgs DefaultHttpPathChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.DefaultHttpPath);

        public static readonly PropertyChangedEventArgs PassiveModeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.PassiveMode);

        public static readonly PropertyChangedEventArgs UsernameChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.Username);

        public static readonly PropertyChangedEventArgs PasswordChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.Password);

        public static readonly PropertyChangedEventArgs RememberSettingsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.RememberSettings);

        public static readonly PropertyChangedEventArgs CreateMobileVersionChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.CreateMobileVersion);

        public static readonly PropertyChangedEventArgs CreateSeoVersionChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.CreateSeoVersion);

        public static readonly PropertyChangedEventArgs SelectedFtpChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.SelectedFtp);

        public static readonly PropertyChangedEventArgs CheckConnectionResultTextChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.CheckConnectionResultText);

        public static readonly PropertyChangedEventArgs IsCheckConnectionSuccessChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.IsCheckConnectionSuccess);

        public static readonly PropertyChangedEventArgs IsCheckConnectionStatusVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.IsCheckConnectionStatusVisible);

        public static readonly PropertyChangedEventArgs AvailableHostsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<FtpSettingsViewModel>(x => x.AvailableHosts);

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        /// <value>The host.</value>
        public string Host
        {
            // Every editable property reads and writes straight through to SelectedFtp. While
            // SelectedFtp is null, as happens after Refresh finds no hosts, they read as empty and
            // ignore writes.
            get
            {
                return this.SelectedFtp?.Host;
            }

            set
            {
                // The equality check skips both the write and the change notification when the
                // value is the same, which avoids redundant binding updates.
                if (this.SelectedFtp == null || this.SelectedFtp.Host == value) return;
                this.SelectedFtp.Host = value;
                this.OnPropertyChanged(HostChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public string Port
        {
            get
            {
                return this.SelectedFtp?.Port;
            }

            set
            {
                if (this.SelectedFtp == null || this.SelectedFtp.Port == value) return;
                this.SelectedFtp.Port = value;
                this.OnPropertyChanged(PortChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the default FTP folder.
        /// </summary>
        /// <value>The default FTP folder.</value>
        public string DefaultFtpFolder
        {
            get
            {
                return this.SelectedFtp?.DefaultFtpFolder;
            }

            set
            {
                // The comparison uses the raw input, but the stored value is normalized: null
                // becomes an empty string and a trailing slash is removed. For example, "upload/"
                // is stored as "upload". Comparing "upload/" against a stored "upload" still
                // counts as a change, so the value is written again and notification is raised.
                if (this.SelectedFtp == null || this.SelectedFtp.DefaultFtpFolder == value) return;
                this.SelectedFtp.DefaultFtpFolder = (value ?? string.Empty).FormatWithoutTrailingSlash();
                this.OnPropertyChanged(DefaultFtpFolderChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the default HTTP path.
        /// </summary>
        /// <value>The default HTTP path.</value>
        public string DefaultHttpPath
        {
            get
            {
                return this.SelectedFtp?.DefaultHttpPath;
            }

            set
            {
                // This follows the same rule as DefaultFtpFolder: null is stored as an empty
                // string, and a trailing slash is removed before the value is stored.
                if (this.SelectedFtp == null || this.SelectedFtp.DefaultHttpPath == value) return;
                this.SelectedFtp.DefaultHttpPath = (value ?? string.Empty).FormatWithoutTrailingSlash();
                this.OnPropertyChanged(DefaultHttpPathChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether we want to use passive mode to get in.
        /// </summary>
        /// <value><c>true</c> if [uses passive mode]; otherwise, <c>false</c>.</value>
        public bool PassiveMode
        {
            get
            {
                return this.SelectedFtp != null && this.SelectedFtp.PassiveMode;
            }

            set
            {
                if (this.SelectedFtp == null || this.SelectedFtp.PassiveMode == value) return;
                this.SelectedFtp.PassiveMode = value;
                this.OnPropertyChanged(PassiveModeChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>The username.</value>
        public string Username
        {
            get
            {
                return this.SelectedFtp?.UserName;
            }

            set
            {
                if (this.SelectedFtp == null || this.SelectedFtp.UserName == value) return;

                this.SelectedFtp.UserName = value;
                this.OnPropertyChanged(UsernameChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get
            {
                return this.SelectedFtp?.Password;
            }

            set
            {
                if (this.SelectedFtp == null || this.SelectedFtp.Password == value) return;

                this.SelectedFtp.Password = value;
                this.OnPropertyChanged(PasswordChangedArgs);
            }
        }

        /// <summary>
        /// Gets a value indicating whether navigation is possible.
        /// </summary>
        /// <returns><c>true</c> if navigation is possible; otherwise, <c>false</c>.</returns>
        public override bool GetCanNavigate()
        {
            // Navigation is always allowed from this page; SetCanNavigate ignores its argument, so
            // that value cannot be changed from outside.
            return true;
        }

        /// <summary>
        /// Sets a value indicating whether navigation is possible.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void SetCanNavigate(bool value)
        {
        }

        /// <summary>
        /// Gets a value indicating whether [remember settings].
        /// </summary>
        /// <value><c>true</c> if [remember settings]; otherwise, <c>false</c>.</value>
        public bool RememberSettings
        {
            get
            {
                return this.SelectedFtp != null && this.SelectedFtp.RememberSettings;
            }

            set
            {
                if (this.SelectedFtp == null || this.SelectedFtp.RememberSettings == value) return;
                this.SelectedFtp.RememberSettings = value;
                this.OnPropertyChanged(RememberSettingsChangedArgs);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [mobile and seo versions are intact].
        /// </summary>
        /// <value><c>true</c> if [mobile and seo versions are intact]; otherwise, <c>false</c>.</value>
        public bool IsMobileAndSEOVersionsIntact
        {
            get
            {
                // Always true; this value does not depend on the selected server.
                return true;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [create mobile version].
        /// </summary>
        /// <value><c>true</c> if [create mobile version]; otherwise, <c>false</c>.</value>
        public bool CreateMobileVersion
        {
            get
            {
                return this.SelectedFtp != null && this.SelectedFtp.CreateMobileVersion;
            }

            set
            {
                if (this.SelectedFtp == null || this.SelectedFtp.CreateMobileVersion == value) return;
                this.SelectedFtp.CreateMobileVersion = value;
                this.OnPropertyChanged(CreateMobileVersionChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [create seo version].
        /// </summary>
        /// <value><c>true</c> if [create seo version]; otherwise, <c>false</c>.</value>
        public bool CreateSeoVersion
        {
            get
            {
                return this.SelectedFtp != null && this.SelectedFtp.CreateSeoVersion;
            }

            set
            {
                if (this.SelectedFtp == null || this.SelectedFtp.CreateSeoVersion == value) return;
                this.SelectedFtp.CreateSeoVersion = value;
                this.OnPropertyChanged(CreateSeoVersionChangedArgs);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is hidden properties visible].
        /// </summary>
        /// <value><c>true</c> if [is hidden properties visible]; otherwise, <c>false</c>.</value>
        public bool IsHiddenPropertiesVisible
        {
            get
            {
                // Always true, whatever server is selected.
                return true;
            }
        }

        /// <summary>
        /// The selected FTP.
        /// </summary>
        private FtpServerConnectionInfo selectedFtp;

        /// <summary>
        /// Gets or sets the selected FTP.
        /// </summary>
        /// <value>The selected FTP.</value>
        public FtpServerConnectionInfo SelectedFtp
        {
            get
            {
                return this.selectedFtp;
            }

            // Changing the server raises change notification for SelectedFtp and for each
            // per-field property read from it, such as Host and Port.
            set
            {
                if (this.selectedFtp == value) return;
                this.selectedFtp = value;
                this.OnPropertyChanged(SelectedFtpChangedArgs);
                foreach (var args in new[] { HostChangedArgs, PortChangedArgs, DefaultFtpFolderChangedArgs, DefaultHttpPathChangedArgs, PassiveModeChangedArgs, UsernameChangedArgs, PasswordChangedArgs, RememberSettingsChangedArgs, CreateMobileVersionChangedArgs, CreateSeoVersionChangedArgs })
                    this.OnPropertyChanged(args);
            }
        }

        /// <summary>
        /// The check connection result text
        /// </summary>
        private string checkConnectionResultText;

        /// <summary>
        /// Gets or sets the check connection result text.
        /// </summary>
        /// <value>The check connection result text.</value>
        public string CheckConnectionResultText
        {
            get
            {
                return this.checkConnectionResultText;
            }

            set
            {
                if (this.checkConnectionResultText == value) return;

                this.checkConnectionResultText = value;
                this.OnPropertyChanged(CheckConnectionResultTextChangedArgs);
            }
        }

        /// <summary>
        /// The is check connection success
        /// </summary>
        private bool isCheckConnectionSuccess = true;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is check connection success.
        /// </summary>
        /// <value><c>true</c> if this instance is check connection success; otherwise, <c>false</c>.</value>
        public bool IsCheckConnectionSuccess
        {
            get
            {
                return this.isCheckConnectionSuccess;
            }

            set
            {
                if (this.isCheckConnectionSuccess == value) return;

                this.isCheckConnectionSuccess = value;
                this.OnPropertyChanged(IsCheckConnectionSuccessChangedArgs);
            }
        }

        /// <summary>
        /// The is check connection status visible
        /// </summary>
        private bool isCheckConnectionStatusVisible;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is check connection status visible.
        /// </summary>
        /// <value><c>true</c> if this instance is check connection status visible; otherwise, <c>false</c>.</value>
        public bool IsCheckConnectionStatusVisible
        {
            get
            {
                return this.isCheckConnectionStatusVisible;
            }

            set
            {
                if (this.isCheckConnectionStatusVisible == value) return;

                this.isCheckConnectionStatusVisible = value;
                this.OnPropertyChanged(IsCheckConnectionStatusVisibleChangedArgs);
            }
        }

        /// <summary>
        /// The check connection command
        /// </summary>
        private ICommand checkConnectionCommand;

        /// <summary>
        /// Gets or sets the check connection command.
        /// </summary>
        /// <value>The check connection command.</value>
        public ICommand CheckConnectionCommand
        {
            get
            {
                return this.checkConnectionCommand;
            }

            set
            {
                if (checkConnectionCommand == value) return;

                this.checkConnectionCommand = value;
            }
        }

        /// <summary>
        /// The show log command
        /// </summary>
        private ICommand showLogCommand;

        /// <summary>
        /// Gets or sets the show log command.
        /// </summary>
        /// <value>The show log command.</value>
        public ICommand ShowLogCommand
        {
            get
            {
                return this.showLogCommand;
            }

            set
            {
                if (showLogCommand == value) return;

                this.showLogCommand = value;
            }
        }

        /// <summary>
        /// The delete server command
        /// </summary>
        private ICommand deleteServerCommand;

        /// <summary>
        /// Gets or sets the delete server command.
        /// </summary>
        /// <value>The delete server command.</value>
        public ICommand DeleteServerCommand
        {
            get
            {
                return this.deleteServerCommand;
            }

            set
            {
                if (deleteServerCommand == value) return;

                this.deleteServerCommand = value;
            }
        }

        /// <summary>
        /// Handles the ApplyFtp event of the OtherServer control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        private void OnApplyFtp(object sender)
        {
            // The previous check result is cleared and hidden before the credentials are stored,
            // so an old message does not stay attached to the edited server.
            this.CheckConnectionResultText = string.Empty;
            this.IsCheckConnectionStatusVisible = false;
            // The selected server is kept among the known servers, which are stored.
            PublisherConfigurationHandler.GetConfig().AddCredentials(this.SelectedFtp);
            // The login is kept in the program's credential store when the user asks for it.
            if (this.RememberSettings)
                new CredentialVault.CredentialStore().SyncItem(this.Username ?? string.Empty, this.Password ?? string.Empty);
        }

        /// <summary>
        /// Handles the CheckExecuted event of the CheckConnectionCommand control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">
        /// The <see cref="ExecutedRoutedEventArgs"/>
        /// instance containing the event data.
        /// </param>
        private void OnCheckExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Logs in to the server as entered; the outcome shows in the status area.
            FtpPublishing.FtpPublicationSettings settings = this.GetWizard();
            settings.HostName = this.Host;
            settings.Port = this.Port;
            settings.PassiveMode = this.PassiveMode;
            settings.UserName = this.Username;
            settings.Password = this.Password;
            FileEnumerationResult result = this.fileSystem.Connect(settings);
            if (!result.Yes)
            {
                this.OnError(this, new ErrorArgs(result.ReadPayload() as Exception ?? new InvalidOperationException(result.ReadPath())));
                return;
            }
            this.IsCheckConnectionStatusVisible = true;
            this.IsCheckConnectionSuccess = true;
            this.CheckConnectionResultText = Garnevo.Publisher2.Translations.ViewModels.Ftp.FtpSettingsPageViewModelRes.CheckConnectionSuccessful;
        }

        /// <summary>
        /// Handles the ShowLogExecuted event of the ShowLogCommand control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        private void OnShowLogExecuted(object sender)
        {
        }

        /// <summary>
        /// Initializes the command bindings.
        /// </summary>
        /// <param name="commandBindings">
        /// The command bindings.
        /// </param>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            base.AddCommandBindings(commandBindings);
            commandBindings.Add(new CommandBinding(this.CheckConnectionCommand, this.OnCheckExecuted, (sender, e) => e.CanExecute = !string.IsNullOrWhiteSpace(this.Host)));
            commandBindings.Add(new CommandBinding(this.DeleteServerCommand, (sender, e) => this.OnDeleteServer(null), (sender, e) => e.CanExecute = this.AvailableHosts.Count > 1));
        }

        /// <summary>
        /// Validates the property now.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the property.
        /// </param>
        /// <param name="errorMessage">
        /// The error message.
        /// </param>
        /// <returns>
        /// <c>true</c> if [is valid]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool validatePropertyNow(string propertyName, out string errorMessage)
        {
            // Every property is reported as valid and no error message is produced.
            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Validates the property on demand.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="errorMessages">The error messages.</param>
        /// <returns>
        ///   <c>true</c> if [is valid]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool validatePropertyOnDemand(PropertyChangedEventArgs property, IList<string> errorMessages)
        {
            return true;
        }

        /// <summary>
        /// Determines whether publishing is possible.
        /// </summary>
        /// <returns>
        /// <c>true</c> if publishing is possible; otherwise, <c>false</c>.
        /// </returns>
        internal override bool CanPublish()
        {
            // Publishing is always allowed from this page; it does not depend on the entered
            // settings.
            return true;
        }

        /// <summary>
        /// Determines whether publishing can be cancelled.
        /// </summary>
        /// <returns>
        /// <c>true</c> if publishing can be cancelled; otherwise, <c>false</c>.
        /// </returns>
        internal override bool CanCancelPublish()
        {
            return true;
        }

        /// <summary>
        /// Cancels all changes for this module.
        /// </summary>
        internal override void Cancel()
        {
            this.fileSystem.Cancel();
        }

        /// <summary>
        /// Called when the publish state changes.
        /// </summary>
        /// <param name="isPublishing">The new publish state.</param>
        internal override void OnPublishStateChanged(bool isPublishing)
        {
            // Publishing to the server keeps it among the known servers.
            if (isPublishing)
                this.OnApplyFtp(this);
            this.IsPublishing = isPublishing;
        }

        /// <summary>
        /// Called when the page is activated.
        /// </summary>
        internal override void OnActivated()
        {
            // The known servers are offered, with a new one when there is none; a server without
            // a login takes the one kept in the credential store.
            this.Refresh();
            if (this.SelectedFtp == null)
            {
                this.availableHosts.Add(new FtpServerConnectionInfo { DateAdded = DateTime.Now, PassiveMode = true });
                this.SelectedFtp = this.availableHosts[0];
            }
            Accounts.Credential stored = new CredentialVault.CredentialStore().GetSyncResult();
            if (string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(stored.Login))
            {
                this.Username = stored.Login;
                this.Password = stored.Password;
            }
        }

        /// <summary>
        /// Called after the state is set.
        /// </summary>
        private void OnStateSet()
        {
            // Reloads the host list and the selection after the state is set, so the page matches
            // the task's current hosts.
            Refresh();
        }

        /// <summary>
        /// Creates the file enumeration result.
        /// </summary>
        private FileEnumerationResult CreateFileEnumerationResult()
        {
            // Always returns null.
            return null;
        }

        /// <summary>
        /// Handles a cancel request.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="eventArgs">
        /// The <see cref="CancelRequestedArgs"/>
        /// instance containing the event data.
        /// </param>
        private void OnCancelRequested(object sender, CancelRequestedArgs eventArgs)
        {
        }

        /// <summary>
        /// Handles the result of the connection check.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="eventArgs">
        /// The <see cref="CheckResultEventArgs"/>
        /// instance containing the event data.
        /// </param>
        private void OnCheckResult(object sender, CheckResultEventArgs eventArgs)
        {
            // Both handlers show the status and mark the check as failed, then display the message
            // carried by the event.
            this.IsCheckConnectionStatusVisible = true;
            this.IsCheckConnectionSuccess = false;
            this.CheckConnectionResultText = eventArgs.Message;
        }

        /// <summary>
        /// Handles an error.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="eventArgs">
        /// The <see cref="ErrorArgs"/>
        /// instance containing the event data.
        /// </param>
        private void OnError(object sender, ErrorArgs eventArgs)
        {
            // This uses the same display rule as OnCheckResult: any error shows the status area in
            // its failed state, together with the error's message.
            this.IsCheckConnectionStatusVisible = true;
            this.IsCheckConnectionSuccess = false;
            this.CheckConnectionResultText = eventArgs.Error.Message;
        }

        /// <summary>
        /// Triggered when the delete server command is clicked.
        /// </summary>
        /// <param name="task">The task.</param>
        private void OnDeleteServer(IExecutableTask task)
        {
            // The order matters here: the host is removed from the task before the list is
            // rebuilt, so Refresh cannot re-select the deleted server. The configuration is saved
            // last, so the stored file reflects the removal.
            this.executableTask.Remove(this.SelectedFtp);
            this.SelectFirstHost();
            this.Refresh();
            PublisherConfigurationHandler.GetConfig().SaveConfig();
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        internal override void Refresh()
        {
            // The task is resolved only once and then reused, so later refreshes keep working
            // against the same host list that DeleteHost changes.
            this.executableTask = this.executableTask ?? ServiceLocator.Current.GetInstance<Registry.IInfoRegistry>();

            this.editorSession = this.fileSystem.SelectedPublication;

            // A new collection is built on every refresh and announced, so a bound list shows it.
            this.availableHosts = new ObservableCollection<FtpServerConnectionInfo>(
                this.executableTask.GetAll().OrderBy(f => f.DateAdded).ToList());
            this.OnPropertyChanged(AvailableHostsChangedArgs);

            // The current selection is kept only if the same instance is still in the rebuilt
            // list; otherwise the first host is chosen, or null when no hosts remain.
            this.SelectedFtp = this.SelectedFtp != null && this.availableHosts.Contains(this.SelectedFtp)
                                   ? this.SelectedFtp
                                   : this.availableHosts.FirstOrDefault();
        }

        private void OnWorkflowStep(IWorkflowStep step)
        {
            // A new workflow step resets the choice to the first host before the list is rebuilt,
            // so an earlier selection is not carried over between steps.
            this.SelectFirstHost();

            this.Refresh();
        }

        // Selects the first configured server, or none when there is none.
        private void SelectFirstHost()
        {
            this.SelectedFtp = this.executableTask == null ? null : this.executableTask.GetAll().OrderBy(f => f.DateAdded).FirstOrDefault();
        }
    }
}
