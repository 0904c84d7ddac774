using System;
using Garnevo.Publisher2.UI.AppSettings;

namespace Garnevo.Publisher2
{
    /// <summary>
    /// The running application as its pages reach it: the actions a page asks of the main window.
    /// </summary>
    internal class AppInstance
    {
        private static readonly AppInstance current = new AppInstance();

        public static AppInstance Current
        {
            get { return current; }
        }

        /// <summary>
        /// Raised when a page asks to browse the upload server's folders; the FTP browser answers it.
        /// </summary>
        public event EventHandler FtpBrowseRequested;

        /// <summary>
        /// Shows the application preferences.
        /// </summary>
        public void OpenSettings()
        {
            new AppPreferencesWindow().ShowDialog();
        }

        public void FtpBrowseCommandExecuted()
        {
            EventHandler handler = FtpBrowseRequested;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
