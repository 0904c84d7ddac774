#pragma warning disable 1591

namespace Publisher2.Account
{
    #region usings

    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using App.Expressions;
    using App.Presentation;
    using Configuration;

    #endregion

    /// <summary>
    /// The login view model.
    /// </summary>
    internal class LoginViewModel : DialogWindowBase
    {

        #region Class members

        /// <summary>
        /// EmptyPassword is a shared zero-length array; a zero-length array has no elements to
        /// change, so one instance can be reused.
        /// </summary>
        private static readonly byte[] EmptyPassword = new byte[0];

        private IResultHandler _resultHandler;

        private bool _accepted;

        #region Property metadata

        #region Password metadata

        /// <summary>
        /// The byte password starts as an empty array, not null, so reading Password before any
        /// assignment returns a zero-length array.
        /// </summary>
        private byte[] _password = new byte[] { };

        #endregion

        #region PasswordString metadata

        /// <summary>
        /// Metadata for the <see cref="PasswordString" /> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs PasswordStringChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LoginViewModel>(m => m.PasswordString);

        private string _passwordString;

        #endregion

        #region Login metadata

        /// <summary>
        /// Metadata for the <see cref="Login" /> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs LoginChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LoginViewModel>(m => m.Login);

        private string _login;

        #endregion

        #region RememberLogin metadata

        /// <summary>
        /// Metadata for the <see cref="RememberLogin" /> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs RememberLoginChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LoginViewModel>(m => m.RememberLogin);

        private bool _rememberLogin;

        #endregion

        #region IsAdvancedButtonVisible metadata

        /// <summary>
        /// Metadata for the <see cref="IsAdvancedButtonVisible" /> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsAdvancedButtonVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LoginViewModel>(m => m.IsAdvancedButtonVisible);

        private bool _isAdvancedButtonVisible;

        #endregion

        #region ActivityAnimation metadata

        /// <summary>
        /// Metadata for the <see cref="ActivityAnimation" /> property.
        /// </summary>
        public static readonly PropertyChangedEventArgs ActivityAnimationChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<LoginViewModel>(m => m.ActivityAnimation);

        private bool _activityAnimation;

        #endregion

        #endregion

        #region ICommand

        /// <summary>
        /// Adds the dialog's command bindings.
        /// </summary>
        /// <param name="commandBindings">
        /// Command bindings.
        /// </param>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {

            // Save stands in for the confirm command; the view has to raise
            // ApplicationCommands.Save for this handler to run. The CanExecute handler makes the
            // command always enabled, so nothing on the form keeps it disabled.
            commandBindings.Add(new CommandBinding(ApplicationCommands.Save, this.OK_ApplicationCommandsSave, this.OKCommand_CanExecute));

            // Cancel Command

            commandBindings.Add(new CommandBinding(ApplicationCommands.Close, this.Cancel_ApplicationCommandsClose));
            
            // Connection settings

            commandBindings.Add(new CommandBinding(ApplicationCommands.Help, ConnectionSettings_ApplicationCommandsHelp)); 
            
        }

        #endregion

        #region Validation

        /// <summary>
        /// Observable object validation.
        /// </summary>
        /// <param name="propertyName">
        /// Property name to validate.
        /// </param>
        /// <param name="errorMessage">
        /// Error message to display.
        /// </param>
        /// <returns>
        /// Is property valid.
        /// </returns>
        protected override bool validatePropertyNow(string propertyName, out string errorMessage)
        {
            // Every property is reported as valid and no message is produced, so the base class
            // validation never shows an error for this dialog.
            var valid = true;
            errorMessage = null;
            return valid;
        }

        /// <summary>
        /// Observable object validation.
        /// </summary>
        /// <param name="e">
        /// Event args.
        /// </param>
        /// <param name="errorMessages">
        /// Error messages.
        /// </param>
        /// <returns>
        /// Is property valid.
        /// </returns>
        protected override bool validatePropertyOnDemand(PropertyChangedEventArgs e, System.Collections.Generic.IList<string> errorMessages)
        {
            // On-demand validation adds nothing to errorMessages and always returns true.
            var valid = true;
            return valid;
        }


        #endregion

        #region DialogWindowBase

        /// <summary>
        /// Window loaded.
        /// </summary>
        protected override void onWindowLoaded()
        {
        }

        #endregion


        #endregion

        #region Properties

        #region Public

        /// <summary>
        /// Gets OKCommand.
        /// </summary>
        public System.Windows.Input.ICommand OKCommand { get; private set; }

        /// <summary>
        /// Gets CancelCommand.
        /// </summary>
        public System.Windows.Input.ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Gets ShowConnectionSettingsCommand.
        /// </summary>
        public System.Windows.Input.ICommand ShowConnectionSettingsCommand { get; private set; }

        #endregion

        #region Private


        #endregion

        #endregion

        #region Methods

        #region Public

        #region Property accessors

        #region Password accessors


        /// <summary>
        /// Gets or sets the Password value.
        /// </summary>
        public byte[] Password
        {
            get
            {
                return this._password;
            }

            set
            {
                // This setter raises no change notifications, unlike the other properties, so
                // bindings on Password do not refresh when it is assigned. The array is stored as
                // given, not copied, so the caller and this object share the same bytes.
                this._password = value;
            }
        }


        #endregion

        #region PasswordString accessors

        /// <summary>
        /// Gets or sets the PasswordString value.
        /// </summary>
        public string PasswordString
        {
            get
            {
                return this._passwordString;
            }

            set
            {
                // The order matters: listeners to OnPropertyChanging still see the old value, and
                // listeners to OnPropertyChanged see the new one. Each set raises both events,
                // even when the value does not change.
                this.OnPropertyChanging(PasswordStringChangedArgs);
                // No null check is made, so null can be stored and later read back from
                // PasswordString.
                this._passwordString = value;
                this.OnPropertyChanged(PasswordStringChangedArgs);
            }
        }

        #endregion

        #region Login accessors

        /// <summary>
        /// Gets or sets the Login value.
        /// </summary>
        public string Login
        {
            get
            {
                return this._login;
            }

            set
            {
                // Login follows the same pattern: OnPropertyChanging is raised before the field is
                // stored and OnPropertyChanged after.
                this.OnPropertyChanging(LoginChangedArgs);
                this._login = value;
                this.OnPropertyChanged(LoginChangedArgs);
            }
        }

        #endregion

        #region RememberLogin accessors

        /// <summary>
        /// Gets or sets the RememberLogin value.
        /// </summary>
        public bool RememberLogin
        {
            get
            {
                return this._rememberLogin;
            }

            set
            {
                // RememberLogin raises change notifications on every set, so a binding sees a
                // change even when the same value is assigned again.
                this.OnPropertyChanging(RememberLoginChangedArgs);
                this._rememberLogin = value;
                this.OnPropertyChanged(RememberLoginChangedArgs);
            }
        }

        #endregion

        #region IsAdvancedButtonVisible, ActivityAnimation accessors

        /// <summary>
        /// Gets or sets the IsAdvancedButtonVisible value.
        /// </summary>
        public bool IsAdvancedButtonVisible
        {
            get
            {
                return this._isAdvancedButtonVisible;
            }

            set
            {
                // This flag only drives whether the advanced-options button is visible. Its
                // changes are raised like the other properties so the view can update.
                this.OnPropertyChanging(IsAdvancedButtonVisibleChangedArgs);
                this._isAdvancedButtonVisible = value;
                this.OnPropertyChanged(IsAdvancedButtonVisibleChangedArgs);
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether ActivityAnimation.
        /// </summary>
        public bool ActivityAnimation
        {
            get
            {
                return this._activityAnimation;
            }

            set
            {
                // The busy-animation flag notifies in the same way, so the view starts or stops
                // the animation when it is set.
                this.OnPropertyChanging(ActivityAnimationChangedArgs);
                this._activityAnimation = value;
                this.OnPropertyChanged(ActivityAnimationChangedArgs);
            }
        }

        #endregion

        #endregion

        #region Commands

        private void OKCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Save can always execute, whatever the login name or password is, including when both
            // are empty.
            e.CanExecute = true;
        }

        /// <summary>
        /// Signs in to the portal with the login and password; the dialog closes once the portal
        /// takes them, and a refusal is told to the user.
        /// </summary>
        private void OK_ApplicationCommandsSave(object sender, ExecutedRoutedEventArgs e)
        {
            this.ActivityAnimation = true;
            try
            {
                PublisherApi.Client.PortalSession.SignIn(this.Login, this.PasswordString);
                this._accepted = true;
                this.Close();
            }
            catch (System.Exception error)
            {
                Garnevo.Publisher2.UITools.MessageBoxes.Message.FromException(error).Show();
            }
            finally
            {
                this.ActivityAnimation = false;
            }
        }

        /// <summary>
        /// True once an account is signed in to the portal; when none is, the sign-in dialog asks
        /// for one first.
        /// </summary>
        public static bool EnsureSignedIn()
        {
            if (PublisherApi.Client.PortalSession.Client == null)
            {
                var viewModel = new LoginViewModel();
                var window = new DefaultWindow { Title = "Sign in", Content = new LoginView.LoginControl(), DataContext = viewModel, SizeToContent = SizeToContent.WidthAndHeight, Owner = Application.Current != null ? Application.Current.MainWindow : null };
                viewModel.BindWindow(window);
                viewModel.AddCommandBindings(window.CommandBindings);
                viewModel.RequestClose += (sender, e) => window.Close();
                window.ShowDialog();
            }
            return PublisherApi.Client.PortalSession.Client != null;
        }

        private void Cancel_ApplicationCommandsClose(object sender, ExecutedRoutedEventArgs e)
        {
            // Cancel only asks the base class to close the window; it does not clear the login or
            // the password.
            this.Close();
        }

        /// <summary>
        /// This handler is static, so it cannot read or change any state of the dialog.
        /// </summary>
        private static void ConnectionSettings_ApplicationCommandsHelp(object sender, ExecutedRoutedEventArgs e)
        {

        }

        #endregion

        #endregion

        #endregion


    }
}
