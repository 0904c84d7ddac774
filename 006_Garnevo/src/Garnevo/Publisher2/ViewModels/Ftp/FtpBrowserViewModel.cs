using App.Expressions;
using Garnevo.Publisher2.Logic.Ftp;
using FtpBase = Garnevo.Publisher2.Logic.Ftp.FtpBase;

namespace Garnevo.Publisher2.ViewModels.Ftp
{
    /// <summary>
    /// Browses the folders of the upload server; the chosen folder is Root.
    /// </summary>
    internal class FtpBrowserViewModel : NotifyPropertyBase
    {
        private readonly FtpService service;

        public FtpBrowserViewModel(FtpService service)
        {
            this.service = service;
            Root = new FtpFolder("/");
        }

        public FtpFolder Root { get; private set; }

        public bool IsConnecting { get; private set; }

        public bool ConnectionErrorTextVisible { get; private set; }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// Checks that the chosen folder is on the server.
        /// </summary>
        public void Refresh()
        {
            IsOpen = true;
            OnPropertyChanged("IsOpen");
            IsConnecting = true;
            FtpBase.FtpResult result = service.CheckFolderStructure(Root.FolderPath, false);
            IsConnecting = false;
            ConnectionErrorTextVisible = !result.Successful();
            OnPropertyChanged("ConnectionErrorTextVisible");
        }

        public void Cancel()
        {
            service.Cancel();
            IsConnecting = false;
        }

        public void Close()
        {
            IsOpen = false;
            OnPropertyChanged("IsOpen");
        }

        internal class FtpFolder
        {
            public FtpFolder(string folderPath)
            {
                FolderPath = folderPath;
            }

            public string FolderPath { get; set; }
        }
    }
}
