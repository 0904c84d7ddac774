/*
 * A button that opens the string in NavigateUri with Process.Start when clicked, using a Click
 * handler it subscribes in its own constructor.
 */
namespace NavigationControls
{
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;

    internal class NavigationButton : Button
    {
        #region Public Fields

        public static readonly DependencyProperty NavigateUriProperty =
            DependencyProperty.Register(
                "NavigateUri", 
                typeof(string), 
                typeof(NavigationButton), 
                new UIPropertyMetadata(string.Empty));
		#endregion Public Fields

        #region Public Constructors

        public NavigationButton()
        {
            Click += OnNavigateClick;
        }

        #endregion Public Constructors

		#region Private Methods

		private void OnNavigateClick(object sender, RoutedEventArgs e)
        {
            // The property defaults to an empty string, so a button with no NavigateUri ignores
            // clicks.
            if (string.IsNullOrEmpty(NavigateUri))
                return;
            try
            {
                // Only COMException is swallowed; any other exception from starting the process is
                // not caught here.
                Process.Start(new ProcessStartInfo(NavigateUri));
            }
            catch (COMException)
            {
                /* ignore */
            }
        }

        #endregion Private Methods

        #region Public Properties

        public string NavigateUri
        {
            get => (string)GetValue(NavigateUriProperty);
			set => SetValue(NavigateUriProperty, value);
		}

        #endregion Public Properties
    }
}
