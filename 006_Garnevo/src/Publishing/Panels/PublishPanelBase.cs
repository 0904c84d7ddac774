/*
 * Provides the shared base for publishing panels, which are windows built on MainWindow2. The
 * constructors create the Browse, Publish and View Result routed commands, and AddCommandBindings
 * attaches their handlers. Running Publish calls the derived class's synchronous Publish, then
 * marks the panel as published and raises the change notifications, which is what enables View
 * Result. Browse opens a folder dialog and hands its choice to SetDestinationPath, which writes
 * the derived class's DestinationPath and then raises its notification. Derived classes supply the
 * destination, the publish step and the publishing options.
 */
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Translations;
using System.Windows;
using System.ComponentModel;
using App.DataSessions;
using App.Expressions;
using App.Presentation;
using App.ProjectCommands;
using App.Windowing2;
using DialogMessaging;
using DialogOptions;
using ErrorMessaging;
using Hosting3;
using OperationProgress;
using ProjectModels;
using Publishing.Model;
using Sessions;
using SourceEventModels;

namespace Publishing.Panels
{
    abstract internal class PublishPanelBase : MainWindow2
    {
        #region cached PropertyChangedEventArgs
        /// <summary>
        /// These event args are built once per type from the property expressions and reused each
        /// time OnPropertyChanged is raised, so no expression is rebuilt per notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs DestinationPathChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PublishPanelBase>(x => x.DestinationPath);
        public static readonly PropertyChangedEventArgs IsPublishedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PublishPanelBase>(x => x.IsPublished);
        public static readonly PropertyChangedEventArgs IsPublishingChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PublishPanelBase>(x => x.IsPublishing);
        /// <summary>
        /// IsPublishingOrPublished is computed and has no setter, so whoever changes IsPublished or
        /// IsPublishing must raise this args object as well, as OnPublishingCommand does.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsPublishingOrPublishedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PublishPanelBase>(x => x.IsPublishingOrPublished);
        public static readonly PropertyChangedEventArgs ShowPublPromoChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PublishPanelBase>(vm => vm.ShowPublPromo);
        public static readonly PropertyChangedEventArgs PublPromoTextChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<PublishPanelBase>(vm => vm.PublPromoText);
        #endregion
        protected IProjectCommands publishContext;
        protected PublicationInfo observerVm;
        private readonly KeyGesture publishGesture;
        private readonly Session session;
        private IDataSession publishState;
        /// <summary>
        /// Derived panels store the path. SetDestinationPath assigns it through this setter and
        /// raises DestinationPathChangedArgs afterwards.
        /// </summary>
        public abstract string DestinationPath { get; set; }
        /// <summary>
        /// OnPublishingCommand calls this synchronously. If it throws, the exception leaves before
        /// IsPublished is set, so the panel stays unpublished.
        /// </summary>
        public abstract void Publish();
        protected abstract ExportItem PublishingOptions { get; }
        protected abstract void RefreshState();
        protected abstract void RefreshCommands();
        public OperationViewModel OperationObserverVm { get; private set; }
        public IExecutableTask GetPublicationResult()
        {
            return null;
        }
        /// <summary>
        /// The auto-setter raises nothing, so callers must raise IsPublishedChangedArgs and
        /// IsPublishingOrPublishedChangedArgs themselves after assigning it.
        /// </summary>
        public bool IsPublished { get; set; }
        public bool IsPublishingOrPublished
        {
            get
            {
                // For example, IsPublished false and IsPublishing true gives true, and both false
                // gives false.
                return IsPublished
                    || IsPublishing;
            }
        }
        /// <summary>
        /// This is get-only and neither constructor assigns it, so it keeps its default of false,
        /// and IsPublishingOrPublished then follows IsPublished.
        /// </summary>
        public bool IsPublishing { get; }
        public bool IsMobileAndSEOVersionsIntact { get; }
        public bool IsHiddenPropertiesVisible { get; }
        public bool ShowPublPromo { get; }
        public string PublPromoText { get; }
        public ICommand BrowseCommand { get; private set; }
        public RoutedCommand PublishCommand { get; private set; }
        public RoutedCommand ViewResultCommand { get; private set; }
        public ICommand ViewResultFolderCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        public ICommand ResetCommand { get; private set; }
        public RoutedCommand EstimatePublicationSizeCommand { get; set; }
        public ICommand OpenPublishToPublDialogCommand { get; set; }
        protected IDataSession GetPublishState()
        {
            return publishState;
        }
        private void SetPublishState(IDataSession value)
        {
            publishState = value;
        }
        /// <summary>
        /// Only these three commands are created here, and they are the three that
        /// AddCommandBindings binds. WPF's CommandBinding rejects a null command, so they must
        /// exist before bindings are added.
        /// </summary>
        protected PublishPanelBase()
        {
            BrowseCommand = new RoutedCommand();
            PublishCommand = new RoutedCommand();
            ViewResultCommand = new RoutedCommand();
        }

        /// <summary>
        /// A panel that publishes through the project commands.
        /// </summary>
        protected PublishPanelBase(IProjectCommands publishContext)
            : this()
        {
            // The commands already exist because this constructor chains to the parameterless one.
            // The context is stored as given, without a null check.
            this.publishContext = publishContext;
        }
        protected virtual OperationViewModel CreateOperationObserver()
        {
            return null;
        }
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            // Base bindings go first, then the three panel commands. Browse has no CanExecute
            // handler, so WPF treats it as always enabled while its Executed handler is bound.
            base.AddCommandBindings(commandBindings);
            commandBindings.Add(new CommandBinding(BrowseCommand, OnBrowseCommand));
            commandBindings.Add(new CommandBinding(PublishCommand, OnPublishingCommand, OnPublishingCommandCanExecute));
            commandBindings.Add(new CommandBinding(ViewResultCommand, OnViewResultCommand, OnViewResultCommandCanExecute));
        }
        /// <summary>
        /// The user chooses the destination folder.
        /// </summary>
        private void OnBrowseCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // The dialog opens at the current DestinationPath and is disposed by the using block.
            // Only an OK result changes the path, so Cancel leaves it as it was.
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = DestinationPath })
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    SetDestinationPath(dialog.SelectedPath);
        }
        private void OnViewResultFolderCommand(object sender, ExecutedRoutedEventArgs e)
        {
        }
        protected override void onWindowLoaded()
        {
        }
        protected override void prepareForClosing(DialogWindowBase.ClosingDecision e)
        {
        }
        /// <summary>
        /// The default reports success with both paths null, so callers must handle null paths even
        /// when this returns true.
        /// </summary>
        protected virtual bool TryGetPublishPaths(out string exportFilePath, out string destinationPath)
        {
            exportFilePath = null;
            destinationPath = null;
            return true;
        }
        /// <summary>
        /// The default returns true with a null path, which is why OnViewResultCommand checks for
        /// null as well as the return value.
        /// </summary>
        protected virtual bool TryGetResultPath(out string destinationPath)
        {
            destinationPath = null;
            return true;
        }
        protected override bool validatePropertyNow(string propertyName, out string errorMessage)
        {
            errorMessage = null;
            return true;
        }
        protected bool TryGetDestination(out string errorMessage)
        {
            errorMessage = null;
            return true;
        }
        protected virtual void OnPublishingChanged()
        {
        }
        protected void SetPublicationResult(IExecutableTask result)
        {
        }
        private void Publisher_WarningsOccurred(object sender, DataEventArgs e)
        {
        }
        private void Publisher_PublishCompleted(object sender, CancelRequestedArgs e)
        {
        }
        private void Publisher_ProgressChanged(object sender, CheckResultEventArgs e)
        {
        }
        protected virtual void OnPublicationProgress(CheckResultEventArgs e)
        {
        }
        protected virtual void OnPublishingStarted()
        {
        }
        private void HandlePublicationResult(IExecutableTask result)
        {
        }
        private void Publisher_ErrorOccurred(object sender, ErrorArgs e)
        {
        }
        private void OnPublishingCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // The order matters: publish first, then set the flag, then raise IsPublished before
            // the derived IsPublishingOrPublished so bindings see the new state.
            Publish();
            IsPublished = true;
            OnPropertyChanged(IsPublishedChangedArgs);
            OnPropertyChanged(IsPublishingOrPublishedChangedArgs);
        }
        private void OnPublishingCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Publish is enabled whenever the virtual CanPublish says so, which by default is
            // always.
            e.CanExecute = CanPublish();
        }
        /// <summary>
        /// Opens what was published (TryGetResultPath) in the user's browser.
        /// </summary>
        private void OnViewResultCommand(object sender, ExecutedRoutedEventArgs e)
        {
            string path;
            // System.Uri needs an absolute form. A local path such as C:\out\index.html becomes a
            // file URI, but a relative path throws UriFormatException.
            if (TryGetResultPath(out path) && path != null)
                PublicationPreview.Link.FromURL(new System.Uri(path)).OpenInTheBrowser();
        }
        private void OnViewResultCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // View Result becomes enabled once a Publish command has returned normally, because
            // only OnPublishingCommand sets IsPublished here.
            e.CanExecute = IsPublished;
        }
        protected virtual bool CanPublish()
        {
            return true;
        }
        private void OnCancelCommand(object sender, ExecutedRoutedEventArgs e)
        {
        }
        protected void CanExecuteCancel(object sender, CanExecuteRoutedEventArgs e)
        {
        }
        protected virtual bool CanOpenResultFolder()
        {
            return true;
        }
        protected virtual void OnResultFolderOpened()
        {
        }
        private void OnResetCommand(object sender, ExecutedRoutedEventArgs e)
        {
        }
        private void OnResetCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
        }
        protected virtual bool CanReset()
        {
            return true;
        }
        private void OnOpenPublishToPublDialogCommand(object sender, ExecutedRoutedEventArgs e)
        {
        }
        protected virtual void OnDestinationSelected(object destination)
        {
        }
        private void OnEstimatePublicationSizeCommand(object sender, ExecutedRoutedEventArgs e)
        {
        }
        private void estimatePublicationFileSizeAsync()
        {
        }
        protected virtual void OnPublishReset()
        {
        }
        protected override void onDispose(bool disposing)
        {
        }
        protected void SetDestinationPath(string path)
        {
            // The property is assigned first and the notification raised afterwards, so listeners
            // read the new value.
            DestinationPath = path;
            OnPropertyChanged(DestinationPathChangedArgs);
        }
        /// <summary>
        /// The compiler drops calls to this method unless the TRIAL symbol is defined where the
        /// call is compiled.
        /// </summary>
        [Conditional("TRIAL")]
        private void SetTrialProperties()
        {
        }
    }
}
