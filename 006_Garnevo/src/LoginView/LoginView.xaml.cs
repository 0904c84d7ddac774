using System.Windows;
using System.Windows.Controls;

namespace LoginView
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginControl : UserControl
    {
        #region Private fields

        /// <summary>
        /// Stores a value indicating whether this <see cref="LoginControl" /> has loaded.
        /// </summary>
        private bool hasLoaded;

        #endregion

        #region Public constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginControl"/> class.
        /// </summary>
        public LoginControl()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent so that txbLogin exists before the handler can
            // run.
            this.Loaded += this.LoginControl_Loaded;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Puts the focus on the login text box.
        /// </summary>
        public void ResetForm()
        {
            // Can be called any time after construction to move focus back to the user name box.
            this.txbLogin.Focus();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Handles the Loaded event of the LoginControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void LoginControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again each time the control re-enters the visual tree, so the flag
            // limits the automatic focus to the first appearance; later appearances rely on
            // ResetForm.
            if (this.hasLoaded == false)
            {
                this.hasLoaded = true;
                // Focus is set here and not in the constructor because the box must be loaded and
                // in the tree before it can take focus.
                this.txbLogin.Focus();
            }
        }

        /// <summary>
        /// A password box cannot be bound: the password goes to the view model as it is typed.
        /// </summary>
        private void passwordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((Publisher2.Account.LoginViewModel)this.DataContext).PasswordString = this.passwordBox.Password;
        }
        #endregion
    }
}
