using PublisherShell;
using System;
using System.ComponentModel;
using System.Windows.Input;
using App.Expressions;
using App.Presentation;
using TaskbarProgress.Bindings;

namespace Desktop.Shell
{
    /// <summary>
    /// Window view model for the shell; it owns the taskbar progress model for its whole lifetime
    /// and logs out as part of closing.
    /// </summary>
    internal class ShellWindow : DialogWindowBase
    {
        private TaskbarProgressViewModel _TaskbarVm;

        /// <summary>
        /// Cached once so change notifications for CurrentPage reuse one args instance instead of
        /// allocating per change.
        /// </summary>
        public static readonly PropertyChangedEventArgs CurrentPageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ShellWindow>(o => o.CurrentPage);

        private MainWindowViewModel _CurrentPage;
        private ShellAction _PendingAction;
        private ICommand _LogoutCommand;
        private CommandBindingCollection _WindowBindings;

        public TaskbarProgressViewModel Windows7TaskBarVm
        {
            get { return _TaskbarVm; }
        }

        public MainWindowViewModel CurrentPage
        {
            get { return _CurrentPage; }
            set
            {
                // Reference comparison: assigning the same page again raises no PropertyChanged.
                if (_CurrentPage != value)
                {
                    _CurrentPage = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ShellAction ReadPendingAction()
        {
            return _PendingAction;
        }

        private void WritePendingAction(ShellAction value)
        {
            // Unlike the other setters, this raises no change notification, so bindings never
            // observe the pending action.
            if (_PendingAction != value)
            {
                _PendingAction = value;
            }
        }

        public ICommand LogoutCommand
        {
            get { return _LogoutCommand; }
            private set
            {
                if (_LogoutCommand != value)
                {
                    _LogoutCommand = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ShellWindow()
        {
            DisplaySingleAppWindow = false;
            _TaskbarVm = new TaskbarProgressViewModel();
        }

        public override void AddCommandBindings(CommandBindingCollection cbc)
        {
            _WindowBindings = cbc;
            cbc.Add(new CommandBinding(ApplicationCommands.Close, CloseCommandHandler));
        }

        /// <summary>
        /// Opens the project at the path in a new project window, which then becomes the current
        /// page; false, and the current page stays, when it cannot be opened.
        /// </summary>
        public bool OpenProject(string path)
        {
            var page = new PublisherProjectUi.ProjectWindowViewModel();
            if (!page.OpenProject(path))
            {
                page.Dispose();
                return false;
            }
            ShowPage(page);
            return true;
        }

        /// <summary>
        /// Makes the page the current one: the window's command bindings become the shell's and the
        /// page's, and the page it replaces is released.
        /// </summary>
        private void ShowPage(MainWindowViewModel page)
        {
            MainWindowViewModel previous = CurrentPage;
            page.Shell = this;
            CurrentPage = page;
            if (_WindowBindings != null)
            {
                _WindowBindings.Clear();
                AddCommandBindings(_WindowBindings);
                page.AddCommandBindings(_WindowBindings);
            }
            if (previous != null)
                previous.Dispose();
        }

        public void InitializeCommands()
        {
            LogoutCommand = new RelayCommand(parameter => Logout());
        }

        /// <summary>
        /// Ends the portal session: the account signed in (the sign-in dialog, the trial account)
        /// is let go.
        /// </summary>
        public void Logout()
        {
            PublisherApi.Client.PortalSession.Logout();
        }

        public void NavigateToDefaultPage()
        {
            ShowPage(new StartPageViewModels.StartPageViewModel());
        }

        protected override void onWindowContentRendered()
        {
            base.onWindowContentRendered();
        }

        /// <summary>
        /// Logout runs before the closing decision is returned, so it happens even if closing is
        /// later canceled. The current page may keep the window open (a project not saved).
        /// </summary>
        protected override ClosingDecision confirmClosing()
        {
            Logout();
            bool confirmed = CurrentPage == null || CurrentPage.ConfirmClose();
            Garnevo.Publisher2.ApplicationShell.Instance.Value.IsApplicationClosing = confirmed;
            return confirmed ? ClosingDecision.Confirm : ClosingDecision.Cancel;
        }

        protected override void onClosingCanceled(ClosingDecision ccr)
        {
        }

        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
        }

        [Flags]
        internal enum ShellAction : int
        {
            /// <summary>
            /// None is a set bit rather than zero, so every combination made with Add still
            /// contains None.
            /// </summary>
            None = 1,
            Logout = 4
        }

        internal enum DisplayState : int
        {
            Undefined = 0
        }

        // Whether the shell shows one application window only; a new shell starts without.
        public bool DisplaySingleAppWindow { get; set; }
    }
}
