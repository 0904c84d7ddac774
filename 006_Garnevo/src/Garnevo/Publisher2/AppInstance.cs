using System;
using System.Windows;
using ContentSources;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.Properties;
using Garnevo.Publisher2.ViewModels.AppSettings;
using ___codefort;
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
        /// Shows the application preferences: the settings dialog edits the program's preferences,
        /// joined to its window as the start joins the main window. OK stores them with the program
        /// settings it set (the work folder to switch to, the log level); any other end drops the
        /// dialog's changes.
        /// </summary>
        public void OpenSettings()
        {
            var viewModel = new AppSettingsViewModel(AppPreferences.Default, AppPreferences.RestartInfo, UserPreferences.Current, ContentSource.Common);
            var window = new AppPreferencesWindow { DataContext = viewModel, Owner = Application.Current != null ? Application.Current.MainWindow : null };
            viewModel.BindWindow(window);
            viewModel.AddCommandBindings(window.CommandBindings);
            viewModel.RequestClose += (sender, e) => window.Close();
            window.ShowDialog();
            viewModel.Dispose();
            if (viewModel.Result == MessageResult.OK)
            {
                viewModel.AppPreferences.Apply();
                Settings.Default.Save();
            }
            else
                viewModel.AppPreferences.Revert();
        }

        public void FtpBrowseCommandExecuted()
        {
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
