using Garnevo.Publisher2.Projects.ProjectBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Debug = System.Diagnostics.Debug;
using Garnevo.Publisher2.UITools.MessageBoxes;
using static Garnevo.Publisher2.AppSettings.UserPreferences;
using App.Presentation;
using App.Notifications;
using App.ProjectCommands;
using App.Toolbars;
using App.DataSessions;
using App.Expressions;
using VideoFormats;
using PublisherShell;
using ServiceLifetimes;
using DocumentVersions;
using BookPublisher.Schemas;
using BookEditor.Pages;
using PublicationPortal;
using PublisherApi.Client;
using ProjectStartup;
using DialogOptions;
using NodeEvents;
using DialogMessaging;
using SourceEventModels;
using Hosting3;
using ProjectPathEvents;
using ViewerFactories;
using PageProperties;
using ProgressViewModels;
using System.Windows;
using ___codefort;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Publisher2.Interactivity;
using System.IO;
using System.Threading.Tasks;
using System.Reactive.Disposables;
using Microsoft.Win32;
using Garnevo.Publisher2;
using ProjectWindowCommands = Garnevo.Publisher2.Commands.ProjectWindowCommands;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Properties;
using Garnevo.Publisher2.UITools;
using Garnevo.Publisher2.UI.Help;
using Garnevo.Publisher2.UI.ECommerce;
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;
using Garnevo.Utilities.WebRefs.Publ;
using Publisher2.Account;
using App.Shell;
using Publishing.Panels;
using Publishing.Settings3;
using Publishing.Html;
using HtmlExport;
using ComponentPanels;
using SiteTypes;
using PreviewCatalog;
using PublicationPreview;
using ProjectWizard;
using Dialogs3;
using FtpDeployment;
using FtpPublishing;
using SelectionControls;
using ShopEditorViewModels;
using CurrencyModels;
using Garnevo.Publisher2.Translations.UI.Main;

namespace PublisherProjectUi
{
    internal class ProjectWindowViewModel : MainWindowViewModel
    {
        #region Fields

        private ProgressViewModel _OperationObserverVm;

        private PagePropertiesViewModel _FlashTunerVm;

        private PageListViewModel _PageBrowserVm;

        /// <summary>
        /// Cached event args for the property, built once and reused, so no new args object is
        /// allocated on each notification.
        /// </summary>
        private static readonly PropertyChangedEventArgs isClassicTabsPlacementSelectedChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.IsClassicTabsPlacementSelected);

        private bool _IsClassicTabsPlacementSelected;

        /// <summary>
        /// Public so that other code can raise or compare this notification with the same args
        /// instance.
        /// </summary>
        public static readonly PropertyChangedEventArgs isLeftTabPanelsSupportDropChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.IsLeftTabPanelsSupportDrop);

        private bool _IsLeftTabPanelsSupportDrop;

        public static readonly PropertyChangedEventArgs isRightTabPanelsSupportDropChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.IsRightTabPanelsSupportDrop);

        private bool _IsRightTabPanelsSupportDrop;

        public static readonly PropertyChangedEventArgs hasProjectPublBookIdChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.HasProjectPublBookId);

        public static readonly PropertyChangedEventArgs hasProjectMobileSolutionsIdChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.HasProjectMobileSolutionsId);

        public static readonly PropertyChangedEventArgs publishToMobileSolutionsShortHeaderChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.PublishToMobileSolutionsShortHeader);

        public static readonly PropertyChangedEventArgs updateToPublMenuHeaderChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.UpdateToPublMenuHeader);

        public static readonly PropertyChangedEventArgs openPublicationOnPublComHeaderChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.OpenPublicationOnPublComHeader);

        public static readonly PropertyChangedEventArgs saveMenuCaptionChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.SaveMenuCaption);

        public static readonly PropertyChangedEventArgs saveAsMenuCaptionChanged =
            NotifyPropertyBase.CreateChangedArgsFor<ProjectWindowViewModel>(x => x.SaveAsMenuCaption);

        /// <summary>
        /// Holds ProjectCloseOptions, a private enum whose values are single bits, so it can carry
        /// more than one option at once.
        /// </summary>
        private ProjectCloseOptions _CloseOptions;

        private string _PendingProjectPath;

        private IDataSession _DataSession;

        private IProjectCommands _ProjectCommands;

        private PublicationSchema _PublicationSchema;

        private IDisposable _SessionSubscription;

        /// <summary>
        /// Readonly, so the session lifetime can only be assigned during construction.
        /// </summary>
        private readonly ServiceLifetime<IDataSession> _DataSessionLifetime;

        private IViewerFactory _ViewerFactory;

        private IToolbar _Toolbar;

        private List<string> _Files;

        #endregion

        #region Properties

        /// <summary>
        /// The project commands this window made (self_BindingCommand).
        /// </summary>
        private ProjectCommands Commands
        {
            get { return (ProjectCommands)_ProjectCommands; }
        }

        #region OperationObserverVm

        public ProgressViewModel OperationObserverVm
        {
            get { return _OperationObserverVm; }
        }

        #endregion

        #region FlashTunerVm

        public PagePropertiesViewModel FlashTunerVm
        {
            get { return _FlashTunerVm; }
        }

        #endregion

        #region XPageBrowserVm

        /// <summary>
        /// Gets the page browser VM.
        /// </summary>
        /// <value>
        /// The page browser VM.
        /// </value>
        public PageListViewModel PageBrowserVm
        {
            get { return this._PageBrowserVm; }
        }

        #endregion

        #region ViewPreferences

        public ViewPreferences ViewPreferences
        {
            // Each access asks HostApp for the preferences. The tab placement and drop properties
            // read and write through this object, so their values are shared with whatever else
            // holds the same preferences.
            get { return Current.View; }
        }

        #endregion

        #region IsClassicTabsPlacementSelected

        public bool IsClassicTabsPlacementSelected
        {
            set
            {
                // Returns early when the value already matches, so an unchanged binding update
                // leaves ViewPreferences untouched.
                if (value == this.IsClassicTabsPlacementSelected) return;

                // Only selecting Classic writes anything. Setting false never switches TabsVisual
                // to another option, so the property can be turned on from here but never turned
                // off.
                if (value == true)
                    this.ViewPreferences.TabsVisual = ViewPreferences.TabsVisualOption.Classic;
            }
            // Derived from the shared ViewPreferences on every read, not from the
            // _IsClassicTabsPlacementSelected field, which no shown code reads or writes.
            get { return this.ViewPreferences.TabsVisual == ViewPreferences.TabsVisualOption.Classic; }
        }

        #endregion

        #region IsLeftTabPanelsSupportDrop

        public bool IsLeftTabPanelsSupportDrop
        {
            set
            {
                // Returns early when the Left flag already matches the requested value, so the
                // flags word is only rewritten on a real change.
                if (value == this.IsLeftTabPanelsSupportDrop) return;

                // Sets or clears only the Left bit and leaves every other TabPanelsSupportDrop
                // flag as it was. For example, with Left|Right set, false clears Left and leaves
                // Right.
                if (value)
                    this.ViewPreferences.TabPanelsSupportDrop |= ViewPreferences.TabPanelsSupportDropOption.Left;
                else
                    this.ViewPreferences.TabPanelsSupportDrop &= ~ViewPreferences.TabPanelsSupportDropOption.Left;
            }
            // True whenever the Left bit is set, whatever other bits are present.
            get { return (this.ViewPreferences.TabPanelsSupportDrop & ViewPreferences.TabPanelsSupportDropOption.Left) != 0; }
        }

        #endregion

        #region IsRightTabPanelsSupportDrop

        public bool IsRightTabPanelsSupportDrop
        {
            set
            {
                // Returns early when the Right flag already matches, mirroring the Left property.
                if (value == this.IsRightTabPanelsSupportDrop) return;

                // Sets or clears only the Right bit, so the Left setting survives any change made
                // here.
                if (value)
                    this.ViewPreferences.TabPanelsSupportDrop |= ViewPreferences.TabPanelsSupportDropOption.Right;
                else
                    this.ViewPreferences.TabPanelsSupportDrop &= ~ViewPreferences.TabPanelsSupportDropOption.Right;
            }
            get { return (this.ViewPreferences.TabPanelsSupportDrop & ViewPreferences.TabPanelsSupportDropOption.Right) != 0; }
        }

        #endregion

        public override string Title
        {
            get
            {
                // The product's name, after the open project's name while one is open.
                return HasOpenProject() ? Commands.Project.Name + " - Publisher Universe 2" : "Publisher Universe 2";
            }
        }

        /// <summary>
        /// Whether the open project's book was put on the portal (PublishToPublCommand), so that
        /// it has a portal id and address.
        /// </summary>
        public bool HasProjectPublBookId { get { return HasOpenProject() && PortalPublication.Load(Commands.ProjectFilePath).BookId != 0; } }

        /// <summary>
        /// Always true, so anything bound to this sees a Mobile Solutions id whether or not the
        /// project has one.
        /// </summary>
        public bool HasProjectMobileSolutionsId { get { return true; } }

        public string PublishToMobileSolutionsShortHeader
        {
            get { return Translations.UI.Common_PublishToMobileSolutions_Acronym; }
        }

        public string UpdateToPublMenuHeader
        {
            // Update text followed by a single space and the acronym, for example "Update" + " " +
            // acronym.
            get { return Translations.UI.Toolbar_Publish_Update_ToPubl + " " + Translations.UI.Toolbar_Publish_ToPubl_Acronym; }
        }

        public string OpenPublicationOnPublComHeader
        {
            // The translated OpenOnPublCom text is a format string whose {0} placeholder takes the
            // acronym.
            get { return string.Format(Translations.UI.Toolbar_Publish_OpenOnPublCom, Translations.UI.Toolbar_Publish_ToPubl_Acronym); }
        }

        public string SaveMenuCaption
        {
            get { return Translations.UI.MenuBar_File_Save; }
        }

        public string SaveAsMenuCaption
        {
            // The translated SaveAs text is a format string whose {0} placeholder takes the
            // undocked view's project file name.
            get { return string.Format(Translations.UI.MenuBar_File_SaveAs, base.UndockedViewProjectFilename); }
        }

        public bool CanPublishProject()
        {
            return true;
        }

        public bool IsHtml5Mode
        {
            get {
                return true;
            }
        }

        public VideoFormat GetCurrentProject()
        {
            return default(VideoFormat);
        }

        private Message SaveChangesMessage
        {
            get { return new Message(MessageBoxIcon.Question, "Save the changes to " + Commands.Project.Name + "?", Title); }
        }

        private Message ReloadProjectMessage
        {
            get { return new Message(MessageBoxIcon.Warning, "Reload " + Commands.Project.Name + " from its file? Its unsaved changes are lost.", Title); }
        }

        private Message CloseProjectMessage
        {
            get { return null; }
        }

        /// <summary>
        /// The files last dropped on the project window (the main window sets them); they go to the
        /// page import.
        /// </summary>
        public List<string> Files
        {
            get { return _Files; }
            set { _Files = value; OnFilesDropped(value, GetCurrentProject()); }
        }

        #endregion

        #region Commands

        public ICommand FlashProjectNotificationCommand { get; private set; }
        public ICommand PublishDropDownCommand { get; private set; }

        #region SaveProjectCommand

        /// <summary>
        /// Gests the save project command.
        /// </summary>
        /// <value>
        /// The save project command.
        /// </value>
        public ICommand SaveProjectCommand { get; private set; }

        #endregion

        #region SaveProjectAsCommand
        /// <summary>
        /// Gets the save project as command.
        /// </summary>
        /// <value>
        /// The save project as command.
        /// </value>
        public ICommand SaveProjectAsCommand { get; private set; }
        #endregion

        #region CloseProjectCommand
        /// <summary>
        /// Gets the close project command.
        /// </summary>
        /// <value>
        /// The close project command.
        /// </value>
        public ICommand CloseProjectCommand { get; private set; }
        #endregion

        #region PublishToHtmlCommand
        /// <summary>
        /// Gets the publish to HTML command.
        /// </summary>
        /// <value>
        /// The publish to HTML command.
        /// </value>
        public ICommand PublishToHtmlCommand { get; private set; }
        #endregion

        #region PublishToMobileSolutionsCommand

        /// <summary>
        /// Gets the publish to mobile solutions command.
        /// </summary>
        /// <value>
        /// The publish to mobile solutions command.
        /// </value>
        public ICommand PublishToMobileSolutionsCommand { get; private set; }

        #endregion

        #region PublishToOfflineCommand

        /// <summary>
        /// Gets the publish to offline command.
        /// </summary>
        /// <value>
        /// The publish to offline command.
        /// </value>
        public ICommand PublishToOfflineCommand { get; private set; }

        #endregion

        #region PublishToPublCommand
        /// <summary>
        /// Gets the publish to PUBL command.
        /// </summary>
        /// <value>
        /// The publish to PUBL command.
        /// </value>
        public ICommand PublishToPublCommand { get; private set; }
        #endregion

        #region PublishToWordPressCommand

        /// <summary>
        /// Gets the publish to wordpress command.
        /// </summary>
        /// <value>
        /// The publish to wordpress command.
        /// </value>
        public ICommand PublishToWordPressCommand { get; private set; }

        #endregion

        #region PreviewPdfCommand
        /// <summary>
        /// Gets the preview PDF command.
        /// </summary>
        /// <value>
        /// The preview PDF command.
        /// </value>
        public ICommand PreviewPdfCommand { get; private set; }
        #endregion

        #region PreviewPublicationCommand

        /// <summary>
        /// Gets the preview publication command.
        /// </summary>
        /// <value>
        /// The preview publication command.
        /// </value>
        public ICommand PreviewPublicationCommand { get; private set; }

        #endregion

        #region FtpSyncCommand

        /// <summary>
        /// Gets the FTP SYNC command.
        /// </summary>
        /// <value>
        /// The FTP SYNC command.
        /// </value>
        public ICommand FtpSyncCommand { get; private set; }
        #endregion

        #region OpenPublicationOnPublComCommand
        /// <summary>
        /// Gets the open publication on PUBL com command.
        /// </summary>
        /// <value>
        /// The open publication on PUBL com command.
        /// </value>
        public ICommand OpenPublicationOnPublComCommand { get; private set; }
        #endregion

        #region ShowPublTrialAccountCommand
        /// <summary>
        /// Gets the show PUBL trial account command.
        /// </summary>
        /// <value>
        /// The show PUBL trial account command.
        /// </value>
        public ICommand ShowPublTrialAccountCommand { get; private set; }
        #endregion

        #region ShowPublManagerCommand

        /// <summary>
        /// Gets the show PubL manager command.
        /// </summary>
        /// <value>
        /// The show PubL manager command.
        /// </value>
        public ICommand ShowPublManagerCommand { get; private set; }

        #endregion

        #region SwitchToolbarVisibilityCommand

        /// <summary>
        /// Gets the switch toolbar visibility command.
        /// </summary>
        /// <value>
        /// The switch toolbar visibility command.
        /// </value>
        public ICommand SwitchToolbarVisibilityCommand { get; private set; }

        #endregion

        #region ShowECommerceItemsEditorCommand

        /// <summary>
        /// Gets the show e comm items editor command.
        /// </summary>
        /// <value>
        /// The show e comm items editor command.
        /// </value>
        public ICommand ShowECommerceItemsEditorCommand { get; private set; }

        #endregion

        #region ShowECommerceShopEditorCommand

        /// <summary>
        /// Gets the show e comm shop editor command.
        /// </summary>
        /// <value>
        /// The show e comm shop editor command.
        /// </value>
        public ICommand ShowECommerceShopEditorCommand { get; private set; }
        #endregion

        #region HideHtml5SlowPublicationNoticeCommand

        /// <summary>
        /// Gets the hide html5 slow publication notice command.
        /// </summary>
        /// <value>
        /// The hide html5 slow publication notice command.
        /// </value>
        public ICommand HideHtml5SlowPublicationNoticeCommand { get; private set; }

        #endregion

        #endregion

        #region Constructors

        public ProjectWindowViewModel()
        {
            // Any exception thrown while building the child view models, the handler or the
            // command bindings is only written to debug output. Construction still completes, so
            // fields assigned after the failing step can be left null.
            try
            {
                // Both child view models are created here and exposed through read-only
                // properties, so they exist for the whole lifetime of this view model.
                this._FlashTunerVm = new PagePropertiesViewModel(this, false);
                this._OperationObserverVm = new ProgressViewModel(LoadStates.LoadState.Normal);

                // Keeps SaveAsMenuCaption current by reacting to this object's own change
                // notifications. The handler is attached before self_BindingCommand runs, so
                // changes raised during command binding are already seen.
                this.PropertyChanged += (sender, e) =>
                {
                    // SaveAsMenuCaption formats UndockedViewProjectFilename into its text, so a
                    // new file name must refresh the caption.
                    if (e.PropertyName == NotifyPropertyBase.GetPropertyName(() => this.UndockedViewProjectFilename))
                    {
                        RaisePropertyChanged(() => this.SaveAsMenuCaption);
                    }
                    // A change of toolbar mode also raises the Save As caption change, so bindings
                    // re-read it even though the file name is unchanged.
                    if (e.PropertyName == NotifyPropertyBase.GetPropertyName(() => this.UndockedViewToolbarMode))
                    {
                        RaisePropertyChanged(() => this.SaveAsMenuCaption);
                    }
                };

                self_BindingCommand();
            }
            catch (Exception e)
            {
                // The exception is written only to the debug listener, so it leaves no trace in
                // builds where Debug calls are compiled out.
                Debug.WriteLine(e.ToString());
            }
        }

        #endregion

        #region Methods

        private void self_BindingCommand()
        {
            _ProjectCommands = new ProjectCommands { Reporter = new ProgressCallback(_OperationObserverVm.Report) };
            _PageBrowserVm = new PageListViewModel();
            _PageBrowserVm.SelectionChanged += OnPageSelectionChanged;

            FlashProjectNotificationCommand = new RoutedCommand();
            PublishDropDownCommand = new RoutedCommand();
            SaveProjectCommand = new RoutedCommand();
            SaveProjectAsCommand = new RoutedCommand();
            CloseProjectCommand = new RoutedCommand();
            PublishToHtmlCommand = new RoutedCommand();
            PublishToMobileSolutionsCommand = new RoutedCommand();
            PublishToOfflineCommand = new RoutedCommand();
            PublishToPublCommand = new RoutedCommand();
            PublishToWordPressCommand = new RoutedCommand();
            PreviewPdfCommand = new RoutedCommand();
            PreviewPublicationCommand = new RoutedCommand();
            FtpSyncCommand = new RoutedCommand();
            OpenPublicationOnPublComCommand = new RoutedCommand();
            ShowPublTrialAccountCommand = new RoutedCommand();
            ShowPublManagerCommand = new RoutedCommand();
            SwitchToolbarVisibilityCommand = new RoutedCommand();
            ShowECommerceItemsEditorCommand = new RoutedCommand();
            ShowECommerceShopEditorCommand = new RoutedCommand();
            HideHtml5SlowPublicationNoticeCommand = new RoutedCommand();
        }

        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            commandBindings.Add(new CommandBinding(ApplicationCommands.Open, OnOpenProjectExecuted, CanExecuteWhenNotBusy));
            commandBindings.Add(new CommandBinding(SaveProjectCommand, SaveProjectCommand_Execute, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(SaveProjectAsCommand, SaveProjectAsCommand_Execute, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(CloseProjectCommand, CloseProjectCommand_Execute, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(SwitchToolbarVisibilityCommand, OnShowToolbarExecuted, CanShowToolbar));
            commandBindings.Add(new CommandBinding(HideHtml5SlowPublicationNoticeCommand, OnHideNoticeExecuted));
            _PageBrowserVm.AddCommandBindings(commandBindings);
            _FlashTunerVm.AddCommandBindings(commandBindings);
            commandBindings.Add(new CommandBinding(ApplicationCommands.Properties, OnShowOptionsExecuted));
            commandBindings.Add(new CommandBinding(ApplicationCommands.Help, OnShowHelpExecuted));
            commandBindings.Add(new CommandBinding(ProjectWindowCommands.About, OnShowAboutExecuted));
            commandBindings.Add(new CommandBinding(ApplicationCommands.New, (sender, e) => ShowStartupDialog(), CanExecuteWhenNotBusy));
            commandBindings.Add(new CommandBinding(ProjectWindowCommands.ExportProject, OnExportExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(PublishDropDownCommand, OnPublishExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(PublishToHtmlCommand, OnPublishExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(PublishToOfflineCommand, OnPublishExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(PublishToWordPressCommand, OnPublishExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(PublishToMobileSolutionsCommand, OnPublishExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(FlashProjectNotificationCommand, OnPublishExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(PreviewPdfCommand, OnPreviewExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(PreviewPublicationCommand, OnPreviewExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(ShowECommerceItemsEditorCommand, OnShowShopItemsExecuted, CanShowShop));
            commandBindings.Add(new CommandBinding(ShowECommerceShopEditorCommand, OnShowShopExecuted, CanShowShop));
            commandBindings.Add(new CommandBinding(PublishToPublCommand, OnPublishToPublExecuted, CanExecuteWhenProjectOpen));
            commandBindings.Add(new CommandBinding(OpenPublicationOnPublComCommand, OnOpenOnPublComExecuted, CanOpenOnPublCom));
            commandBindings.Add(new CommandBinding(ShowPublTrialAccountCommand, OnTrialAccountExecuted));
            commandBindings.Add(new CommandBinding(ShowPublManagerCommand, OnManagerExecuted));
            commandBindings.Add(new CommandBinding(FtpSyncCommand, OnFtpSyncExecuted, CanExecuteWhenProjectOpen));
        }

        public override void InitializeUI()
        {
            RefreshTitle();
            UpdateCommandStates();
        }

        public override DialogWindowBase.ClosingDecision CreateProjectContext()
        {
            return null;
        }

        protected override void onDispose(bool disposing)
        {
            if (disposing)
                DetachDataSession(_DataSession);
            base.onDispose(disposing);
        }

        private void AttachDataSession(IDataSession session)
        {
            _DataSession = session;
            SubscribeToSession();
        }

        /// <summary>
        /// Ends the session: the open project is let go, its unsaved changes with it.
        /// </summary>
        private void DetachDataSession(IDataSession session)
        {
            if (session == null)
                return;
            UnsubscribeFromSession();
            session.Dispose();
            _DataSession = null;
        }

        private bool HasUnsavedChanges()
        {
            return HasOpenProject() && Commands.Project.HasUnsavedChanges;
        }

        /// <summary>
        /// The main window closes: a changed project asks to be saved first, and Cancel keeps the
        /// window open.
        /// </summary>
        protected override bool CanCloseWindow()
        {
            return CloseProject(true, ProjectCloseOptions.Close);
        }

        /// <summary>
        /// Makes a book of the type at the path (its folder beside it) and opens it in this window;
        /// a project that cannot be made is told to the user.
        /// </summary>
        protected override void CreateProject(ProjectType projectType, string path, bool runThroughConfigDialog)
        {
            try
            {
                Commands.ProjectFilePath = path;
                _ProjectCommands.CreateProject(projectType, false);
            }
            catch (Exception e)
            {
                new Message(MessageBoxIcon.Error, string.Format(NewProjectDialog.DirectoryCreationFailed, e.Message, path), Title).Show();
                return;
            }
            OpenProjectFromPath(path);
        }

        /// <summary>
        /// Loads the project into this window: its book and pages, its session and its place at
        /// the head of the recent projects. Throws when the file is missing or damaged, and the
        /// open project stays as it was.
        /// </summary>
        protected override void LoadProjectFile(string path)
        {
            _ProjectCommands.OpenProject(path);
            UnsubscribeFromSession();
            AttachDataSession(Commands);
            _PageBrowserVm.Load(Commands.Project.Book.Pages);
            OnProjectPathChanged(new ProjectPathEventArgs(path));
        }

        private void OnOpenProjectExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var d = new OpenFile_Dialog(Parameters.onlyProjects);
            if (d.ShowDialog() == false)
                OpenRecentProject(d.File.FullPath);
        }

        protected override void OnCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the project; a missing or damaged file is told to the user and nothing opens.
        /// </summary>
        protected override void OpenProjectFromPath(string path)
        {
            try
            {
                LoadProjectFile(path);
            }
            catch (Exception e)
            {
                new Message(MessageBoxIcon.Error, "The project could not be opened." + Environment.NewLine + e.Message, Title).Show();
            }
        }

        private void SaveProjectCommand_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            _ProjectCommands.SaveProject(Commands.ProjectFilePath);
        }

        /// <summary>
        /// Saves the project under a new file, from which it goes on.
        /// </summary>
        private void SaveProjectAsCommand_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "Projects (*" + PublicationProject.FileExtension + ")|*" + PublicationProject.FileExtension, FileName = UndockedViewProjectFilename };
            if (dialog.ShowDialog() != true)
                return;
            _ProjectCommands.SaveProject(dialog.FileName);
            OnProjectPathChanged(new ProjectPathEventArgs(dialog.FileName));
        }

        private void CloseProjectCommand_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            CloseProject(true, ProjectCloseOptions.CloseProject);
        }

        /// <summary>
        /// directive defaults to None, so a caller that passes only confirm gets no close flags.
        /// With confirm a changed project asks to be saved first; false when the user cancels.
        /// CloseProject goes back to the start page.
        /// </summary>
        private bool CloseProject(bool confirm, ProjectCloseOptions directive = ProjectCloseOptions.None)
        {
            if (!HasOpenProject())
                return true;
            if (confirm && RunAfterSaveCheck(() => { }) == null)
                return false;

            _CloseOptions = directive;
            DetachDataSession(_DataSession);
            _PageBrowserVm.Load(new BookPage[0]);
            RefreshTitle();
            UpdateCommandStates();
            if ((directive & ProjectCloseOptions.CloseProject) != 0 && Shell != null)
                Shell.NavigateToDefaultPage();
            return true;
        }

        /// <summary>
        /// Runs the action once a changed project was saved or its changes dropped, as the user
        /// answers: true when it was saved, false when not, null when the user cancelled (the
        /// action does not run).
        /// </summary>
        private bool? RunAfterSaveCheck(Action action)
        {
            bool? saved = false;
            if (HasUnsavedChanges())
            {
                Message message = SaveChangesMessage;
                MessageBoxResult answer = MessageBox.Show(message.MessageText, message.Caption, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                if (answer == MessageBoxResult.Cancel)
                    return null;
                if (answer == MessageBoxResult.Yes)
                {
                    _ProjectCommands.SaveProject(Commands.ProjectFilePath);
                    saved = true;
                }
            }
            action();
            return saved;
        }

        /// <summary>
        /// The new-project wizard, joined to its window as the start joins the main window. On its
        /// OK the open project is closed (a changed one asks to be saved first) and a project of the
        /// chosen type, at the chosen folder and name, is made and opens here. The options take the
        /// choice: a new project and its path.
        /// </summary>
        private void ShowStartupDialog(StartupOptions options = null)
        {
            options = options ?? new StartupOptions();
            var wizard = new ProjectWizardViewModel { ProjectFolderPath = Current.Paths.CreateProjectPath ?? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) };
            var window = new ProjectWizardWindow { DataContext = wizard, Owner = Application.Current != null ? Application.Current.MainWindow : null };
            wizard.BindWindow(window);
            wizard.AddCommandBindings(window.CommandBindings);
            wizard.RequestClose += (sender, e) => window.Close();
            window.ShowDialog();
            wizard.Dispose();
            if (wizard.GetDialogResult() != ButtonResult.OK || !CloseProject(true, ProjectCloseOptions.NewProject))
                return;
            options.CreateNewProject = true;
            options.SetProjectPath(Path.Combine(wizard.ProjectFolderPath, wizard.ProjectName + PublicationProject.FileExtension));
            Current.Paths.CreateProjectPath = wizard.ProjectFolderPath;
            CreateProject(wizard.SelectedProjectType.GetValueOrDefault(), options.GetProjectPath(), false);
        }

        protected override bool HasOpenProject()
        {
            return _ProjectCommands != null && Commands.Project != null;
        }

        protected override void HandleExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Dropped files go to the open book's page import; an import that stops (past its page
        /// cap) is told to the user with its error.
        /// </summary>
        protected override void OnFilesDropped(List<string> files, VideoFormat format)
        {
            if (!HasOpenProject())
                return;
            var source = new FileSources2.SourceFileCatalog(null, format);
            foreach (string file in files)
                source.SourceFiles.Add(new FileInfo(file));
            try
            {
                _ProjectCommands.Import(source);
            }
            catch (Exception e)
            {
                new Message(MessageBoxIcon.Error, e.Message, Title).Show();
            }
        }

        private void CanExecuteWhenProjectOpen(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = HasOpenProject();
        }

        /// <summary>
        /// Shows the user guide at its start.
        /// </summary>
        private static void OnShowHelpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var window = new UserGuideWindow(HelpTopic.Generic) { Owner = Application.Current != null ? Application.Current.MainWindow : null };
            window.ShowDialog();
        }

        /// <summary>
        /// Shows the About text with the program's version.
        /// </summary>
        private static void OnShowAboutExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            new Message(MessageBoxIcon.Information, string.Format(MainWindow.AboutTemplate, Globals.ProductVersion), Globals.ProductName).Show();
        }

        private void CanExecuteWhenNotBusy(object sender, CanExecuteRoutedEventArgs e)
        {
            OnOpen_CanExecute(sender, e);
        }

        /// <summary>
        /// Publishes the open project in the panel of the publication, joined to its window as the
        /// start joins the main window: Offline in the offline package's panel; HTML, the publish
        /// button's drop-down, WordPress and Mobile Solutions in the HTML panel, which publishes to a
        /// local folder (no site is reached). The Flash project notification tells that the project
        /// is published in HTML5.
        /// </summary>
        private void OnPublishExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == FlashProjectNotificationCommand)
            {
                new Message(MessageBoxIcon.Information, Commands.Project.Name + " is published in HTML5; Flash (10.3) publications are not made.", Title).Show();
                return;
            }
            PublishPanelBase panel;
            if (e.Command == PublishToOfflineCommand)
                panel = new SfxPublishSettings(_ProjectCommands) { DestinationPath = ProjectCommands.GetProjectFolder(Commands.ProjectFilePath), ExeFileName = Commands.Project.Name };
            else
                panel = new HtmlExportSettings(_ProjectCommands) { DestinationPath = Commands.PublicationFolder };
            var window = new SimplePage { Content = panel, DataContext = panel, Owner = Application.Current != null ? Application.Current.MainWindow : null };
            panel.BindWindow(window);
            panel.AddCommandBindings(window.CommandBindings);
            panel.RequestClose += (s, a) => window.Close();
            window.ShowDialog();
            panel.Dispose();
        }

        /// <summary>
        /// Preview PDF shows a PDF file the user chooses as the PDF library reads it. Preview
        /// publication publishes the open project to its publication folder and shows what was
        /// published in the preview window, which opens it in the user's browser.
        /// </summary>
        private void OnPreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == PreviewPdfCommand)
            {
                var dialog = new OpenFileDialog { Filter = "PDF (*.pdf)|*.pdf" };
                if (dialog.ShowDialog() == true)
                    _ProjectCommands.PreviewPdf(dialog.FileName);
                return;
            }
            _ProjectCommands.RunAction(new HtmlPublicationInfo(null, false) { IsForPreview = true }, null);
            var version = SiteType.Html5;
            var target = new PreviewCatalogView(new Dictionary<SiteType, Uri> { { version, new Uri(SiteTypePreview.GetPreviewIndexFile(version)) } }, version, false);
            target.Heading.SiteTitle = Commands.Project.Name;
            var preview = new PublicationPreviewView(Commands.Project, target) { SelectedPreviewVersion = version };
            var window = new SimplePage { Content = preview, DataContext = preview, Owner = Application.Current != null ? Application.Current.MainWindow : null };
            preview.BindWindow(window);
            preview.AddCommandBindings(window.CommandBindings);
            preview.RequestClose += (s, a) => window.Close();
            ApplicationSessionContext.Instance.State = ProjectState.Preview;
            window.ShowDialog();
            ApplicationSessionContext.Instance.State = ProjectState.None;
        }

        /// <summary>
        /// Exports the project as a project archive (.p2bpa) that the start page opens again; a
        /// changed project asks to be saved first.
        /// </summary>
        private void OnExportExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            string extension = ProjectBase.ArchiveFileExtension;
            var dialog = new SaveFileDialog { Filter = "Project archives (*" + extension + ")|*" + extension, FileName = Path.GetFileNameWithoutExtension(Commands.ProjectFilePath) + extension };
            if (dialog.ShowDialog() != true)
                return;
            RunCommandIfNotBusyInBox(sender, e, args => RunAfterSaveCheck(() => Commands.ExportProject(dialog.FileName)));
        }

        /// <summary>
        /// Syncs the published files to the server the FTP settings (the sender) chose, away from
        /// the window's thread: the progress shows in the status bar, a failure is told to the user.
        /// </summary>
        private void OnSyncExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var settings = (FtpSettingsViewModel)sender;
            settings.OnPublishStateChanged(true);
            Task.Run(() => _ProjectCommands.ConfigureExport(settings.SelectedFtp)).ContinueWith(sync =>
            {
                settings.OnPublishStateChanged(false);
                if (sync.Exception != null)
                    new Message(MessageBoxIcon.Error, sync.Exception.GetBaseException().Message, Title).Show();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void OnOperationCompleted(object sender, OperationEventArgs e)
        {
        }

        private void OnTaskStarted(IExecutableTask task)
        {
        }

        private void OnTaskFinished(IExecutableTask task)
        {
        }

        private void UpdateCommandStates()
        {
            CommandManager.InvalidateRequerySuggested();
        }

        private void OnProjectChanged(object sender, EventArgs e)
        {
            UpdateCommandStates();
        }

        private void OnNodeChanged(object sender, NodeChangedEventArgs e)
        {
        }

        private void OnProjectSaved(object sender, EventArgs e)
        {
            RefreshTitle();
            UpdateCommandStates();
        }

        private void OnCloseRequested(object sender, CancelRequestedArgs e)
        {
        }

        private void OnDataReceived(object sender, DataEventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides the toolbar; the user's preferences keep the choice.
        /// </summary>
        private void OnShowToolbarExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ViewPreferences.IsToolbarVisible = !ViewPreferences.IsToolbarVisible;
            Current.Save();
        }

        private void CanShowToolbar(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        protected void OnOpenBookExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        /// <summary>
        /// The items editor on the open project's products, their prices in the shop's currency; a
        /// change to them is a change of the project.
        /// </summary>
        private void OnShowShopItemsExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            AppState project = Commands.Project;
            var viewModel = new SelectableItemsViewModel(project.Products, (Currency)project.Shop.GetValue("Currency") ?? new Currency());
            viewModel.ItemChanged += (s, a) => project.HasUnsavedChanges = true;
            ECommerceEditorWindow.ShowEditor(viewModel);
        }

        /// <summary>
        /// The shop editor on the open project's checkout settings; its OK changes the project.
        /// </summary>
        private void OnShowShopExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var viewModel = new ShopEditorViewModel(Commands.Project.Shop, new CurrencyCollection());
            ECommerceEditorWindow.ShowEditor(viewModel);
            if (viewModel.GetDialogResult() == ButtonResult.OK)
                Commands.Project.HasUnsavedChanges = true;
        }

        /// <summary>
        /// Hides the notice that HTML5 publishing is slow, for good.
        /// </summary>
        private void OnHideNoticeExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            ViewPreferences.IsHtml5SlowPublicationNoticeVisible = false;
            Current.Save();
        }

        /// <summary>
        /// The shop is the open project's.
        /// </summary>
        private void CanShowShop(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = HasOpenProject();
        }

        /// <summary>
        /// Makes a trial account on the portal and signs in with it; the user is told its name and
        /// password.
        /// </summary>
        private void OnTrialAccountExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                CreateTrialUserResponse account = PortalSession.CreateTrialAccount();
                new Message(MessageBoxIcon.Information, "Your trial account on the portal is " + account.Email + ", its password " + account.Password + ".", Title).Show();
            }
            catch (Exception error)
            {
                new Message(MessageBoxIcon.Error, error.Message, Title).Show();
            }
        }

        /// <summary>
        /// The publication manager on the account signed in (the user signs in first), in a
        /// window of its own.
        /// </summary>
        private void OnManagerExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (!LoginViewModel.EnsureSignedIn())
                return;
            var manager = new ShellViewModel();
            var window = new DefaultWindow { Title = "Publication manager", Content = manager, DataContext = manager, Width = 800, Height = 600, Owner = Application.Current.MainWindow };
            manager.BindWindow(window);
            manager.AddCommandBindings(window.CommandBindings);
            manager.RequestClose += (s, args) => window.Close();
            window.ShowDialog();
            manager.Dispose();
            Settings.Default.Save();
        }

        /// <summary>
        /// Puts the project's published book on the portal (the user signs in first, and a changed
        /// project is saved first as the user answers); its portal id and address stay with the
        /// project, and a book put there before is updated.
        /// </summary>
        private void OnPublishToPublExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (!LoginViewModel.EnsureSignedIn())
                return;
            RunAfterSaveCheck(() =>
            {
                PortalPublication publication = PortalPublication.Load(Commands.ProjectFilePath);
                publication.Client = PortalSession.Client;
                try
                {
                    _ProjectCommands.SetOptions(publication);
                    new Message(MessageBoxIcon.Information, Commands.Project.Name + " is on the portal at " + publication.Url, Title).Show();
                }
                catch (Exception error)
                {
                    new Message(MessageBoxIcon.Error, error.Message, Title).Show();
                }
                RaisePropertyChanged(() => this.HasProjectPublBookId);
                UpdateCommandStates();
            });
        }

        /// <summary>
        /// Shows the project's publication on the portal, at the address the portal gave it, in
        /// the user's browser.
        /// </summary>
        private void OnOpenOnPublComExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            new LinkOpener(PortalPublication.Load(Commands.ProjectFilePath).Url).CreateService().Navigate();
        }

        private void CanOpenOnPublCom(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = HasProjectPublBookId;
        }

        /// <summary>
        /// The FTP sync: the FTP settings dialog, joined as the start joins the main window, picks
        /// the server and its folder; its Sync button syncs the published files there.
        /// </summary>
        private void OnFtpSyncExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var settings = new FtpSettingsViewModel(new FtpPublicationSettings(true));
            var window = new FtpSettingsWindow { DataContext = settings, Owner = Application.Current != null ? Application.Current.MainWindow : null };
            settings.BindWindow(window);
            settings.AddCommandBindings(window.CommandBindings);
            settings.RequestClose += (s, a) => window.DialogResult = true;
            settings.OnActivated();
            if (window.ShowDialog() == true)
                OnSyncExecuted(settings, e);
            settings.UnbindWindow(window);
        }

        /// <summary>
        /// Opens another project in this window, once the open one was saved or its changes
        /// dropped.
        /// </summary>
        private void OpenRecentProject(string path)
        {
            RunAfterSaveCheck(() => OpenProjectFromPath(path));
        }

        private void OpenProjectPage(string path, Guid id)
        {
        }

        private void RefreshTitle()
        {
            RaisePropertyChanged(() => this.Title);
        }

        private void OnPageSelectionChanged(object sender, PageListViewModel.PageSelectionEventArgs e)
        {
            _FlashTunerVm.SelectPage(e.SelectedPage);
        }

        private void OnViewPreferencesChanged(object sender, EventArgs e)
        {
        }

        public override void Refresh(object parameter)
        {
            if (HasOpenProject())
                _PageBrowserVm.Load(Commands.Project.Book.Pages);
            RefreshTitle();
        }

        /// <summary>
        /// Reads the project again from its file; unsaved changes are dropped once the user agrees.
        /// </summary>
        public override void Reload()
        {
            if (!HasOpenProject())
                return;
            if (HasUnsavedChanges() && ReloadProjectMessage.Show() != MessageResult.OK)
                return;
            OpenProjectFromPath(Commands.ProjectFilePath);
        }

        /// <summary>
        /// The project now goes by the path: the window's name and the recent projects follow it.
        /// </summary>
        private void OnProjectPathChanged(ProjectPathEventArgs e)
        {
            UndockedViewProjectFilename = Path.GetFileName(e.ProjectPath);
            Current.History.AddRecentProject(e.ProjectPath);
            Current.Save();
            RefreshTitle();
        }

        private static void OnShowOptionsExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            AppInstance.Current.OpenSettings();
        }

        /// <summary>
        /// Follows the open book: its changes, its saves and its pages, which the page list shows.
        /// </summary>
        private void SubscribeToSession()
        {
            ProjectCommands commands = Commands;
            Book book = commands.Project.Book;
            EventHandler<PagesChangedEventArgs> onPagesChanged = (sender, e) => _PageBrowserVm.Load(book.Pages);
            commands.ProjectChanged += OnProjectChanged;
            commands.ProjectSaved += OnProjectSaved;
            book.PagesChanged += onPagesChanged;
            _SessionSubscription = Disposable.Create(() =>
            {
                commands.ProjectChanged -= OnProjectChanged;
                commands.ProjectSaved -= OnProjectSaved;
                book.PagesChanged -= onPagesChanged;
            });
        }

        private void UnsubscribeFromSession()
        {
            if (_SessionSubscription != null)
                _SessionSubscription.Dispose();
            _SessionSubscription = null;
        }

        private void OnDataLoaded(object sender, DataEventArgs e)
        {
        }

        private void OnDataError(object sender, ErrorArgs e)
        {
        }

        private void OnDataSaved(object sender, DataEventArgs e)
        {
        }

        private void OnCancelRequested(object sender, CancelRequestedArgs e)
        {
        }

        private void OnDataChanged(object sender, DataEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Values are powers of two, one bit each apart from None, so they can be combined as
        /// flags. For example, Close|CloseProject is 5.
        /// </summary>
        private enum ProjectCloseOptions : int
        {
            None = 0,
            Close = 1,
            NewProject = 2,
            CloseProject = 4,
        }
    }
}
