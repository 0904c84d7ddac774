using System;
using Garnevo.Publisher2.UI.AppSettings;
using Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Data.PropertyViewModels;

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

        /// <summary>
        /// Lets the user pick a video file for a video item; the item keeps its screenshot. Null
        /// when the user cancels.
        /// </summary>
        public VideoContentItem SelectVideoFile(VideoContentItem current)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Flash video (*.flv)|*.flv|All files (*.*)|*.*", CheckFileExists = true };
            if (dialog.ShowDialog() != true)
                return null;
            return new VideoContentItem
            {
                VideoName = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName),
                Url = new Uri(dialog.FileName).AbsoluteUri,
                Screenshot = current != null ? current.Screenshot : null,
                Type = VideoType.FLV
            };
        }
    }
}
