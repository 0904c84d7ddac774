/*
 * Holds the state a connection dialog binds to: the folder tree root, whether a connection attempt
 * is running or has succeeded, and any error text to show. Each property setter stores its value
 * and then raises a change notification with event args built once in the static constructor. It
 * does this even when the new value equals the old one. OnConnect and OnConnectionFailed end the
 * connecting state and move the view to connected or failed, and the failure path also shows the
 * error. Both status flags start true, so a new instance reads as connecting and connected until
 * one handler runs.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using App.Expressions;
using App.Presentation;
using DialogCallbacks;
using DialogOptions;
using ErrorMessaging;
using ExceptionExtensions;
using FileSystem;
using FolderBrowser;
using FtpPublishing;
using Hosting3;


namespace App.Connection
{
    internal class ConnectionViewModel : DialogWindowBase
    {
        private readonly FtpPublicationSettings _settings;
        private readonly IFileSystem2 _fileSystem;
        private IExecutableTask _currentTask;

        /// <summary>
        /// The args are static, so every instance and every notification reuses the same objects
        /// instead of building new ones per property change.
        /// </summary>
        public static readonly PropertyChangedEventArgs RootChangedArgs;
        public static readonly PropertyChangedEventArgs ConnectionErrorTextChangedArgs;
        public static readonly PropertyChangedEventArgs ConnectionErrorTextVisibleChangedArgs;
        public static readonly PropertyChangedEventArgs IsConnectingChangedArgs;
        public static readonly PropertyChangedEventArgs IsConnectedChangedArgs;

        private FolderBrowserViewModel _root;
        private string _connectionErrorText;
        private bool _connectionErrorTextVisible;
        /// <summary>
        /// Both flags start true; views bound to them see connecting and connected together until
        /// OnConnect or OnConnectionFailed sets them apart.
        /// </summary>
        private bool _isConnecting = true;
        private bool _isConnected = true;
        private ObservableCollection<FolderBrowserViewModel> _rootElements;

        public event EventHandler StateChanged;

        static ConnectionViewModel()
        {
            // The property name comes from a selector lambda rather than a string literal, so
            // renaming a property keeps its args in step with it.
            RootChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ConnectionViewModel>(x => x.Root);
            ConnectionErrorTextChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ConnectionViewModel>(x => x.ConnectionErrorText);
            ConnectionErrorTextVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ConnectionViewModel>(x => x.ConnectionErrorTextVisible);
            IsConnectingChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ConnectionViewModel>(x => x.IsConnecting);
            IsConnectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ConnectionViewModel>(x => x.IsConnected);
        }

        public ConnectionViewModel(FtpPublicationSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// List of elements forming roots and subroots of the files tree.
        /// </summary>
        public ObservableCollection<FolderBrowserViewModel> RootElements
        {
            get { return _rootElements; }
            set { _rootElements = value; }
        }

        public FolderBrowserViewModel Root
        {
            get { return _root; }
            set
            {
                // There is no equality check, so assigning the same root again still notifies
                // listeners; Root and the other setters below work this way.
                _root = value;
                RaisePropertyChanged(RootChangedArgs);
            }
        }

        public string ConnectionErrorText
        {
            get { return _connectionErrorText; }
            set
            {
                _connectionErrorText = value;
                RaisePropertyChanged(ConnectionErrorTextChangedArgs);
            }
        }

        public bool ConnectionErrorTextVisible
        {
            get { return _connectionErrorTextVisible; }
            set
            {
                _connectionErrorTextVisible = value;
                RaisePropertyChanged(ConnectionErrorTextVisibleChangedArgs);
            }
        }

        public bool IsConnecting
        {
            get { return _isConnecting; }
            set
            {
                _isConnecting = value;
                RaisePropertyChanged(IsConnectingChangedArgs);
            }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                RaisePropertyChanged(IsConnectedChangedArgs);
            }
        }

        public void Connect()
        {
        }

        // Method allowing to cascade catched PropertyChanged events through this instance PropertyChanged.
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged(args.PropertyName);
        }

        private void GuiManager_BeforeConnectAction(DialogCallbackHost obj, bool a)
        {
        }

        /// <summary>
        /// Success hides any earlier error text and ends the connecting state.
        /// </summary>
        private void OnConnect(object sender, CheckResultEventArgs e)
        {
            // Each assignment raises its own notification, so listeners see the steps one by one;
            // after the first line both flags are false for a moment.
            IsConnecting = false;
            ConnectionErrorTextVisible = false;
            IsConnected = true;
        }

        private void OnConnectionFailed(object sender, ErrorArgs e)
        {
            // Both flags go false first, then the error shows, so a view sees the failed state
            // before any error text changes.
            IsConnecting = false;
            IsConnected = false;
            ConnectionErrorTextVisible = true;
            // The text is set after visibility turns on, so for one notification the previous
            // error text, or null the first time, is what shows.
            ConnectionErrorText = e.Error.ToStringSafe();
        }

        protected override void onDispose(bool isUser)
        {
        }

        public void Refresh()
        {
        }

        internal void Cancel()
        {
        }

        internal void Close()
        {
        }
    }
}
