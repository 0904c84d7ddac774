/*
 * Drives the main window's publication browser. It builds the navigation, toolbar, publication
 * list and status bar view models, and keeps its own float panel and intro properties in step with
 * them. BindVMRelays runs once from the constructor, before Reload. It wires handlers that, on any
 * property change, copy the status bar's float panel state and write the intro choices into the
 * settings object. Reload runs Model_SelectedScopeChanged, which connects to the library of the
 * signed-in portal session, loads the scopes once, and fills the list with the chosen scope's
 * publications plus a context menu built by CreateCommands. Each menu command acts on the selected
 * rows and then reloads, showing any exception as a fatal float panel message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Shell
{
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    using App.Expressions;
    using App.Presentation;
    using App.Windowing2;

    using AccountItemsViews;
    using Display;
    using Logging;
    using ItemSelection;
    using global::Lifecycle;
    using PageViews;
    using SelectionStates2;
    using SettingsStorage;
    using Ui.CollectionToolbar;

    using Ui.SearchableSelection;
    using Publisher2.ViewModels.MainBrowserVMs;

    using Translations;

    using ScopeState = Publisher2.ViewModels.MainBrowserVMs.State;

    internal partial class ShellViewModel : MainWindow2, IPageView, IRefreshable
    {
        //
        // -- Fields
        //
        private bool windowLoaded;

        private readonly ITypedItem noScopeState;

        private readonly List<CommandBinding> commandBindings;

        private IDisposable subscription;

        private ISelectionState navigationVM;
        /// <summary>
        /// Each of these event args is built once from the property-selecting lambda and reused by
        /// the matching setter. This one is also raised at the end of each successful load, so
        /// bindings re-read the navigation after its scopes may have been replaced.
        /// </summary>
        public static readonly System.ComponentModel.PropertyChangedEventArgs NavigationVMChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.NavigationVM);

        private CollectionToolbarViewModel commandsVM;
        public static readonly System.ComponentModel.PropertyChangedEventArgs CommandsVMChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.CommandsVM);

        private ISelectableList publicationsVM;
        public static readonly System.ComponentModel.PropertyChangedEventArgs PublicationsVMChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.PublicationsVM);

        private AccountItemsViewModel statusBarVM;
        public static readonly System.ComponentModel.PropertyChangedEventArgs StatusBarVMChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.StatusBarVM);

        private bool showNavigation;
        public static readonly System.ComponentModel.PropertyChangedEventArgs ShowNavigationChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.ShowNavigation);

        private readonly DispatcherTimer floatPanelTimer;

        private bool displayFloatPanel;
        public static readonly System.ComponentModel.PropertyChangedEventArgs DisplayFloatPanelChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.DisplayFloatPanel);

        private string floatPanelText;
        public static readonly System.ComponentModel.PropertyChangedEventArgs FloatPanelTextChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.FloatPanelText);

        private LogLevel floatPanelIcon;
        public static readonly System.ComponentModel.PropertyChangedEventArgs FloatPanelIconChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.FloatPanelIcon);

        /// <summary>
        /// The state object shared with the publication list. BindVMRelays starts it as the
        /// no-scope state, and each load replaces it with a no-messages state for the chosen scope.
        /// </summary>
        private ITypedItem state;
        public static readonly System.ComponentModel.PropertyChangedEventArgs StateChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.State);

        private bool showPublIntro;
        public static readonly System.ComponentModel.PropertyChangedEventArgs ShowPublIntroChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.ShowPublIntro);

        private bool doNotShowPublIntroNextTime;
        public static readonly System.ComponentModel.PropertyChangedEventArgs DoNotShowPublIntroNextTimeChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<ShellViewModel>(c => c.DoNotShowPublIntroNextTime);

        /// <summary>
        /// The program's default settings object. The relays in BindVMRelays write FirstTime and
        /// DoNotShowPublIntro into it through GetCurrentPage.
        /// </summary>
        private Garnevo.Publisher2.Properties.Settings settings;

        /// <summary>
        /// Read by IsBusy and written by SetBusy only; changing it raises no PropertyChanged.
        /// </summary>
        private bool isBusy;

        private ICommand m_openUpgradeCenterCommand;

        private ICommand m_startCommand;

        private ICommand m_closeIntroCommand;

        /// <summary>
        /// The library of the account signed in to the portal; none while nobody is.
        /// </summary>
        private App.Library.LibraryService library;

        /// <summary>
        /// Initializes a new instance of the ShellViewModel class: the intro's choices are kept in
        /// the program's settings, and the publications of the account signed in are listed.
        /// </summary>
        public ShellViewModel()
        {
            // Must be set before BindVMRelays, whose handlers already run inside that method and
            // write through GetCurrentPage. Reload comes last because it needs the view models
            // that BindVMRelays creates.
            this.settings = Garnevo.Publisher2.Properties.Settings.Default;
            this.BindVMRelays();
            this.Reload();
        }

        //
        // -- Properties
        //

        public ISelectionState NavigationVM
        {
            get { return this.navigationVM; }
            set
            {
                // The early return is what ends the relay chains in BindVMRelays. Each handler
                // assigns properties that raise PropertyChanged again, and the chain stops once
                // every assignment finds its value unchanged.
                if (this.navigationVM == value)
                {
                    return;
                }

                this.navigationVM = value;
                this.OnPropertyChanged(NavigationVMChangedArgs);
            }
        }

        public CollectionToolbarViewModel CommandsVM
        {
            get { return this.commandsVM; }
            set
            {
                if (this.commandsVM == value)
                {
                    return;
                }

                this.commandsVM = value;
                this.OnPropertyChanged(CommandsVMChangedArgs);
            }
        }

        public ISelectableList PublicationsVM
        {
            get { return this.publicationsVM; }
            set
            {
                if (this.publicationsVM == value)
                {
                    return;
                }

                this.publicationsVM = value;
                this.OnPropertyChanged(PublicationsVMChangedArgs);
            }
        }

        public AccountItemsViewModel StatusBarVM
        {
            get { return this.statusBarVM; }
            set
            {
                if (this.statusBarVM == value)
                {
                    return;
                }

                this.statusBarVM = value;
                this.OnPropertyChanged(StatusBarVMChangedArgs);
            }
        }

        public bool ShowNavigation
        {
            get { return this.showNavigation; }
            set
            {
                if (this.showNavigation == value)
                {
                    return;
                }

                this.showNavigation = value;
                this.OnPropertyChanged(ShowNavigationChangedArgs);
            }
        }

        public bool IsBusy()
        {
            return this.isBusy;
        }

        public void SetBusy(bool value)
        {
            this.isBusy = value;
        }

        public bool DisplayFloatPanel
        {
            get { return this.displayFloatPanel; }
            set
            {
                if (this.displayFloatPanel == value)
                {
                    return;
                }

                this.displayFloatPanel = value;
                this.OnPropertyChanged(DisplayFloatPanelChangedArgs);
            }
        }

        public string FloatPanelText
        {
            get { return this.floatPanelText; }
            set
            {
                if (this.floatPanelText == value)
                {
                    return;
                }

                this.floatPanelText = value;
                this.OnPropertyChanged(FloatPanelTextChangedArgs);
            }
        }

        public LogLevel FloatPanelIcon
        {
            get { return this.floatPanelIcon; }
            set
            {
                if (this.floatPanelIcon == value)
                {
                    return;
                }

                this.floatPanelIcon = value;
                this.OnPropertyChanged(FloatPanelIconChangedArgs);
            }
        }

        public ITypedItem State
        {
            get { return this.state; }
            set
            {
                if (this.state == value)
                {
                    return;
                }

                this.state = value;
                this.OnPropertyChanged(StateChangedArgs);
            }
        }

        public bool ShowPublIntro
        {
            get { return this.showPublIntro; }
            set
            {
                if (this.showPublIntro == value)
                {
                    return;
                }

                this.showPublIntro = value;
                this.OnPropertyChanged(ShowPublIntroChangedArgs);
            }
        }

        public bool DoNotShowPublIntroNextTime
        {
            get { return this.doNotShowPublIntroNextTime; }
            set
            {
                if (this.doNotShowPublIntroNextTime == value)
                {
                    return;
                }

                this.doNotShowPublIntroNextTime = value;
                this.OnPropertyChanged(DoNotShowPublIntroNextTimeChangedArgs);
            }
        }

        /// <summary>
        /// Despite its name, returns the settings object stored by the constructor; the intro
        /// relays read and write it.
        /// </summary>
        protected Garnevo.Publisher2.Properties.Settings GetCurrentPage()
        {
            return this.settings;
        }

        //
        // -- Commands
        //

        public ICommand OpenUpgradeCenterCommand
        {
            get { return this.m_openUpgradeCenterCommand; }
            set { this.m_openUpgradeCenterCommand = value; }
        }

        public ICommand StartCommand
        {
            get { return this.m_startCommand; }
            set { this.m_startCommand = value; }
        }

        public ICommand CloseIntroCommand
        {
            get { return this.m_closeIntroCommand; }
            set { this.m_closeIntroCommand = value; }
        }

        //
        // -- Methods
        //


        /// <summary>
        /// Registers Command Bindings
        /// </summary>
        /// <param name="commandBindings">Existing collection of commandBindings</param>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
        }


        /// <summary>
        /// Binds Reactive extensions, relays, etc.
        /// </summary>
        public void BindVMRelays()
        {
#pragma warning disable 219
            // Each subscription writes its trace line to the debug output as soon as it is made,
            // because Observable.Return emits its single value on subscribe.
            var debug_spy_bind_start = Observable.Return(Unit.Default).Subscribe(_ => System.Diagnostics.Debug.Write($"{nameof(ShellViewModel)}::{nameof(this.BindVMRelays)}:: STARTED{Environment.NewLine}"));
            var debug_spy_bind_end = Observable.Return(Unit.Default).Subscribe(_ => System.Diagnostics.Debug.Write($"{nameof(ShellViewModel)}::{nameof(this.BindVMRelays)}:: FINISHED{Environment.NewLine}"));
#pragma warning restore 219

            this.NavigationVM = new NavigationVM();

            this.CommandsVM = new CollectionToolbarViewModel(this);

            this.PublicationsVM = new SearchableItemList();

            // The status bar is built over the publication list. The relays below copy its float
            // panel text, icon and visibility into this view model.
            this.StatusBarVM = new AccountItemsViewModel(this.PublicationsVM, null);

            // The intro buttons and the close command all lower ShowPublIntro; the start command
            // also signs in and fetches the scopes again.
            this.OpenUpgradeCenterCommand = new RelayCommand(this.openUpgradeCenterExecute);

            this.StartCommand = new RelayCommand(this.startExecute);

            this.CloseIntroCommand = new RelayCommand(this.closeIntroExecute);

            // These are read before this method attaches its handlers. The field is set without
            // notification, and no handler from below exists yet when ShowPublIntro raises its
            // change, so neither writes back to the settings here.
            this.doNotShowPublIntroNextTime = Garnevo.Publisher2.Properties.Settings.Default.DoNotShowPublIntro;
            this.ShowPublIntro = Garnevo.Publisher2.Properties.Settings.Default.FirstTime;

            #region PropertyChanged relays

            {
                // Any property change of this view model, whatever its name, turns the navigation
                // on; nothing in this class sets it back to false.
                this.PropertyChanged +=
                    delegate
                        {
                            this.ShowNavigation = true;
                        };
            }

            #region DisplayFloatPanel

            {
                this.PropertyChanged +=
                    delegate
                        {
                            // The float panel shows while the status bar wants it or the intro is
                            // open. Example, with the status bar's flag false: closing the intro
                            // makes this compute false || false and hide the panel, and that
                            // change runs the handlers once more with nothing left to change.
                            this.DisplayFloatPanel =
                                this.StatusBarVM.DisplayFloatPanel || this.ShowPublIntro;
                        };
            }

            {
                // Applies the same rule when the status bar itself changes, so a message triggered
                // through ShowMessage shows the panel without any change on this view model.
                this.StatusBarVM.PropertyChanged +=
                    delegate
                        {
                            this.DisplayFloatPanel =
                                this.StatusBarVM.DisplayFloatPanel || this.ShowPublIntro;
                        };
            }

            #endregion

            {
                // ShowIntro
                this.PropertyChanged +=
                    delegate
                    {
                        // Every property change copies the intro's visibility into FirstTime,
                        // which BindVMRelays reads as ShowPublIntro's starting value.
                        this.GetCurrentPage().FirstTime = this.ShowPublIntro;
                    };
            }

            {
                this.PropertyChanged +=
                    delegate
                    {
                        // Text and icon are copied from the status bar on changes of either view
                        // model; the status bar is their only source.
                        this.FloatPanelText = this.StatusBarVM.FloatPanelText;
                    };
            }

            {
                this.StatusBarVM.PropertyChanged +=
                    delegate
                        {
                            this.FloatPanelText = this.StatusBarVM.FloatPanelText;
                        };
            }

            {
                this.PropertyChanged +=
                    delegate
                        {
                            this.FloatPanelIcon = this.StatusBarVM.FloatPanelIcon;
                        };
            }

            {
                this.StatusBarVM.PropertyChanged +=
                    delegate
                        {
                            this.FloatPanelIcon = this.StatusBarVM.FloatPanelIcon;
                        };
            }

            {
                this.PropertyChanged +=
                    delegate
                        {
                            // Written only when it differs, so the many unrelated property changes
                            // don't assign the setting each time.
                            if (this.DoNotShowPublIntroNextTime != this.GetCurrentPage().DoNotShowPublIntro)
                            {
                                this.GetCurrentPage().DoNotShowPublIntro = this.DoNotShowPublIntroNextTime;
                            }
                        };
            }
            #endregion

            // Setting State raises PropertyChanged, which runs every relay attached above once, so
            // float panel, navigation and settings values are in step before the first load.
            this.State = ScopeState.CreateNoScopeState(this);
            // Picking a scope in the navigation reruns the load; the constructor's Reload does the
            // first run.
            this.NavigationVM.SelectedScopeChanged += this.Model_SelectedScopeChanged;
        }


        public void SetState(ITypedItem state)
        {
            this.State = state;
        }


        /// <summary>
        /// When the VM is loaded
        /// </summary>
        protected override void onWindowLoaded()
        {
            this.NavigationVM.ApplicationLastUsed();

            // The message goes through the status bar, and the relays copy it into FloatPanelText
            // and DisplayFloatPanel.
            this.ShowMessage(Translations.Resources.MainBrowserUC_View_Loading);
        }

        protected override void prepareForClosing(DialogWindowBase.ClosingDecision a)
        {
        }



        /// <summary>
        /// Triggers that the Float Panel should be visible 
        /// </summary>
        /// <param name="message"></param>
        /// <param name="icon"></param>
        public void ShowMessage(string message, LogLevel icon = LogLevel.none)
        {
            // Only the status bar holds the message; this view model's float panel properties
            // follow it through the StatusBarVM relays, with the icon defaulting to LogLevel.none.
            this.StatusBarVM.TriggerDisplayFloatPanel(message, icon);
        }

        public void Reload()
        {
            // Reload is the scope handler run without an event; Refresh ignores its parameter and
            // does the same.
            this.Model_SelectedScopeChanged(this, EventArgs.Empty);
        }

        public void Refresh(object parameter = null)
        {
            this.Reload();
        }

        private void openUpgradeCenterExecute(object obj = null)
        {
            // Both buttons of the intro panel leave it, as closing it does.
            this.closeIntroExecute(obj);
        }

        /// <summary>
        /// Starting with the portal: the user signs in (unless signed in already) and the
        /// account's publications are listed.
        /// </summary>
        private void startExecute(object obj = null)
        {
            this.closeIntroExecute(obj);
            // The intro closes before signing in. Scopes are fetched again only when
            // EnsureSignedIn returns true; otherwise the list stays as it was.
            if (global::Publisher2.Account.LoginViewModel.EnsureSignedIn())
                this.ReloadScopes();
        }

        private void closeIntroExecute(object obj = null)
        {
            this.ShowPublIntro = false;
        }

        private void Model_SelectedScopeChanged(object sender, EventArgs e)
        {
            // Null until a scope is picked; in that case the first loaded scope is used further
            // down.
            var selectedScopeName = this.NavigationVM.SelectedScope;

            // Assigns through the State property, so StateChangedArgs is raised and bindings on
            // State show the new value. The list is updated by the next line.
            this.State = ScopeState.CreateNoMessagesState(
                selectedScopeName,
                this);

            // The list gets the same state object that State now holds.
            this.PublicationsVM.State = this.state;

            // The scope's publications as the portal gives them to the account signed in (the
            // account's publications until a scope is picked), and the commands on them.
            this.PublicationsVM.Clear();
            // A new library service is made on each load from the current portal client, so a
            // sign-in or sign-out since the last load takes effect. With no client, the list stays
            // empty and only the hint is shown.
            this.library = PublisherApi.Client.PortalSession.Client == null ? null : new App.Library.LibraryService(PublisherApi.Client.PortalSession.Client);
            if (this.library == null)
            {
                this.ShowMessage("Sign in to the portal to see your publications.");
                return;
            }
            try
            {
                // The cast to the concrete NavigationVM is inside the try, so any other
                // ISelectionState ends as a fatal message instead of an unhandled exception.
                var navigation = (NavigationVM)this.NavigationVM;
                // Scopes are fetched once and kept until something sets them to null (ReloadScopes
                // or the two collection editors), so an ordinary reload refetches only the
                // publications.
                if (navigation.Scopes == null)
                    navigation.Scopes = new List<Media3.MediaItem>(this.library.GetScopes());
                // With no scope chosen, the first fetched one is used; an empty scope list makes
                // the index throw, which the catch shows as a message.
                var scope = selectedScopeName ?? navigation.Scopes[0];
                this.PublicationsVM.SelectedScope = scope;
                // The context menu is rebuilt on each load because its commands depend on the
                // scope's kind.
                this.PublicationsVM.ContextMenu = this.CreateCommands(scope);
                // Waits for the scope's collections and wraps each book in a row view model,
                // passing the book's size.
                this.PublicationsVM.AddRange(this.library.GetCollections(scope).Wait().Select(book => new global::Library.Items.PublicationItemViewModel(book, null, book.Size)));
                this.OnPropertyChanged(NavigationVMChangedArgs);
            }
            catch (Exception error)
            {
                // Any failure during the load, whether connecting, fetching or casting, becomes
                // the float panel text with the Fatal icon; the rows cleared above stay cleared.
                this.ShowMessage(error.Message, LogLevel.Fatal);
            }
        }

        /// <summary>
        /// The commands on the publications of a scope: the recycle bin's, a collection's, or
        /// those of the account's publications. Each works on the publications selected and then
        /// lists the scope again.
        /// </summary>
        private App.Commands.Base.CommandProviderBase CreateCommands(Media3.MediaItem scope)
        {
            // Only an IconEntry scope counts as a collection. Its first id is the collection id
            // used by the collection commands, and it is read when a command runs.
            int[] collection = scope is Gallery.Ui.IconEntry ? ((Gallery.Ui.IconEntry)scope).GetIds() : null;
            // Does nothing itself: Command reloads after every piece of work, so refreshing is
            // just that reload.
            ICommand refresh = this.Command(books => { });
            // The trash scope gets only delete and restore. Remove is passed true here and in the
            // browse delete command, and false only by the browse trash command.
            if (scope.Scope == Garnevo.Utilities.WebRefs.Publ.ObjectScope.Trash)
                return new App.Commands.Recycle.RecycleCommandProvider(scope)
                {
                    RefreshCommand = refresh,
                    DeleteCommand = this.Command(books => this.library.Remove(books, true).Wait()),
                    RestoreCommand = this.Command(books => this.library.Restore(books).Wait())
                };
            // Opens the Url of each selected publication through LinkOpener, one after another.
            ICommand open = this.Command(books => books.ForEach(book => new Garnevo.Publisher2.UITools.LinkOpener(book.Url).CreateService().Navigate()));
            ICommand newCollection = this.Command(this.NewCollectionFromSelected);
            // A collection scope swaps trash and delete for editing the collection and removing
            // the selection from collection[0]. An empty id array makes those commands throw,
            // which Command reports.
            if (collection != null)
                return new App.Commands.Collections.CollectionsCommandProvider(scope)
                {
                    RefreshCommand = refresh,
                    OpenCommand = open,
                    EditSettingsCommand = this.Command(books => this.EditCollectionSettings(scope, collection[0])),
                    NewCollectionFromSelectedCommand = newCollection,
                    RemoveFromCollectionCommand = this.Command(books => this.library.RemoveFromCollection(books, collection[0]))
                };
            // Every other scope, including the account's own publications until one is picked,
            // gets the browse commands.
            return new App.Commands.Browse.BrowseCommandProvider(scope)
            {
                RefreshCommand = refresh,
                OpenCommand = open,
                TrashCommand = this.Command(books => this.library.Remove(books, false).Wait()),
                DeleteCommand = this.Command(books => this.library.Remove(books, true).Wait()),
                EditSettingsCommand = this.Command(this.EditPublicationSettings),
                NewCollectionFromSelectedCommand = newCollection
            };
        }

        /// <summary>
        /// Lists the scopes (the collections among them) again, and the publications.
        /// </summary>
        private void ReloadScopes()
        {
            ((NavigationVM)this.NavigationVM).Scopes = null;
            // With Scopes null, this load fetches the scope list again.
            this.Reload();
        }

        /// <summary>
        /// Wraps work as a command that ignores its parameter. It collects the Book of every
        /// selected row in list order, runs the work, then reloads. An empty selection reaches the
        /// work as an empty list, and exceptions from the work or the reload show as a fatal float
        /// panel message.
        /// </summary>
        private ICommand Command(Action<List<App.Books2.BookDetails>> work)
        {
            return new RelayCommand(parameter =>
            {
                try
                {
                    work(this.PublicationsVM.Items.Where(item => item.IsSelected).Select(item => item.Book).ToList());
                    this.Reload();
                }
                catch (Exception error)
                {
                    this.ShowMessage(error.Message, LogLevel.Fatal);
                }
            });
        }

        /// <summary>
        /// The first publication selected gets the name and address name the user gives it.
        /// </summary>
        private void EditPublicationSettings(List<App.Books2.BookDetails> books)
        {
            // Only the first selected book is edited and the others are ignored; an empty list
            // throws here, which Command shows as a message.
            var editor = new Garnevo.Publisher2.ViewModels.Publ.NameEditorVM { Name = books[0].Name };
            // Saves only when the dialog returns true, sending a Book2 keyed by the book's
            // TemplateId with the new name and address name.
            if (editor.ShowIn(new Garnevo.Publisher2.UI.Publ.EditPublicationsWindow()))
                this.library.GetItemInfo(new Garnevo.Utilities.WebRefs.Publ.Book2 { Id = books[0].TemplateId, Name = editor.Name, UrlName = editor.UrlName }).Wait();
        }

        private void EditCollectionSettings(Media3.MediaItem scope, int collectionId)
        {
            // Starts from the scope's current name; the id comes from the IconEntry ids taken in
            // CreateCommands.
            var editor = new Garnevo.Publisher2.ViewModels.Publ.NameEditorVM { Name = scope.Name };
            // Whether or not the dialog is confirmed, the scopes are cleared afterwards, so the
            // reload Command runs next fetches the navigation again with the new name.
            if (editor.ShowIn(new Garnevo.Publisher2.UI.Publ.CollectionEditorWindow()))
                this.library.SaveCollection(new SeriesCatalog.SeriesItem { Id = collectionId, Name = editor.Name, UrlName = editor.UrlName });
            ((NavigationVM)this.NavigationVM).Scopes = null;
        }

        /// <summary>
        /// A collection of the name the user gives, holding the publications selected.
        /// </summary>
        private void NewCollectionFromSelected(List<App.Books2.BookDetails> books)
        {
            // No name is preset, and the new collection's item carries only the name the user
            // enters.
            var editor = new Garnevo.Publisher2.ViewModels.Publ.NameEditorVM();
            // SaveCollection's result goes straight to AddToCollection with the selected books. As
            // with renaming, the scopes are cleared even on cancel, so the next reload lists the
            // new collection.
            if (editor.ShowIn(new Garnevo.Publisher2.UI.Expt.CollectionNameEditor()))
                this.library.AddToCollection(books, this.library.SaveCollection(new SeriesCatalog.SeriesItem { Name = editor.Name })).Wait();
            ((NavigationVM)this.NavigationVM).Scopes = null;
        }

        /// <summary>
        /// The start page's restore (StartPageViewModel): the publication selected in the list, as
        /// the list's model holds it (bySelectionOnModel) or as its row shows it; null when none is.
        /// </summary>
        public App.Books2.BookDetails GetOriginalSelectedPublication(bool bySelectionOnModel)
        {
            // A missing list reads as empty, which returns null; otherwise the first matching row
            // wins.
            foreach (var item in this.PublicationsVM?.Items ?? new global::Library.Items.PublicationItemViewModel[0])
            {
                // With bySelectionOnModel, the book's own Selected flag decides; otherwise the
                // row's IsSelected does.
                if (bySelectionOnModel ? item.Book.Selected : item.IsSelected)
                    return item.Book;
            }
            return null;
        }
    }
}
