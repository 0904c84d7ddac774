/*
 * Drives the start page of the main window. It exposes the recent and pinned projects for binding,
 * and it opens project files picked in a dialog, dropped on the page or chosen from the recents
 * tree. It also restores a publication or merges a project through operation windows. Pinned paths
 * come from InputProjectsManager and are lower-cased on each read. RecentProjects rebuilds its
 * folder tree from the history and those pins on every read, so handlers that change pins or
 * history raise change notifications to make bindings re-read. The page's RoutedCommands act only
 * once AddCommandBindings has attached their handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using App.Expressions;
using App.Shell;
using OperationProgress;
using PublisherShell;
using static Garnevo.Publisher2.AppSettings.UserPreferences;
using Garnevo.Publisher2.Commands;
using Garnevo.Publisher2.Interactivity;
using Garnevo.Publisher2.Interfaces;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Projects.ProjectBase;
using Garnevo.Publisher2.Publishing.BusinessLogic;
using Garnevo.Publisher2.Repository;
using Garnevo.Publisher2.Shared.Helpers;
using Garnevo.Publisher2.Shared.WebKit.UI;
using Garnevo.Publisher2.UI.Main;
using Garnevo.Publisher2.ViewModels.Main.OperationObserver;
using Garnevo.Publisher2.ViewModels.Main.StartPage;
using Garnevo.Publisher2.ViewModels.Main.StartPage.QuickStart;
using Garnevo.Publisher2.ViewModels.Main.Updater;
using Garnevo.Publisher2.ViewModels.PublicationManager;
using Garnevo.Utilities;
using VideoFormats;
using Translations;

namespace StartPageViewModels
{
	internal class StartPageViewModel : MainWindowViewModel
    {
        /// <summary>
        /// Cached event args, raised after a pin toggle so bindings re-read PinnedProjects.
        /// </summary>
        public static readonly PropertyChangedEventArgs PinnedProjectsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<StartPageViewModel>(x => x.PinnedProjects);
        private IDisposable _unsubscriber = null;
        /// <summary>
        /// Keys are lower-cased so the view can match paths without regard to case. Pin lookups in
        /// OnPinProject_Executed match the same lower-cased keys, so the toggle agrees with the view.
        /// </summary>
        public static readonly PropertyChangedEventArgs SelectedTabIndexChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<StartPageViewModel>(x => x.SelectedTabIndex);
        public static readonly PropertyChangedEventArgs SelectedTabChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<StartPageViewModel>(x => x.SelectedTab);
        public static readonly PropertyChangingEventArgs SelectedTabChangingArgs = NotifyPropertyBase.CreateChangingArgs<StartPageViewModel>(x => x.SelectedTab);
        public static readonly PropertyChangedEventArgs RecentProjectsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<StartPageViewModel>(x => x.RecentProjects);

        /// <summary>
        /// Lazily re-queries InputProjectsManager on every enumeration, so each Contains call in
        /// OnPinProject_Executed reads the pins afresh. ToLower uses the current culture, and
        /// stored pins keep their own case.
        /// </summary>
        public IEnumerable<string> PinnedProjects => InputProjectsManager.GetPinnedProjects().Select(i =>
        {
            return i.ToLower();
        });

        /// <summary>
        /// The recent projects (History) as a tree of their folders, pins marked and first.
        /// Computed afresh on each read, like PinnedProjects.
        /// </summary>
        public List<TreeOfPathsFolder> RecentProjects => TreeOfPathsFolder.FromPaths(Current.History.RecentProjectsPaths, PinnedProjects);


        public OperationViewModel OperationObserverVm { get; }
        public override string Title { get { return StartPageView.StartPageStrings.ExistingProjectTabName; } }
        public QuickStartViewModel QuickStartVm { get; }
        public ViewPreferences ViewPreferences => ProjectsView.IndexSite1.ViewPreferences;
        public ShellViewModel PublManagerVM { get; }
        
        /// <summary>
        /// Backed by SelectedTabIndexProperty through GetValue/SetValue, so the stored value must
        /// be an int for the cast to succeed.
        /// </summary>
        public int SelectedTabIndex
        { 
            get { return (int)GetValue(SelectedTabIndexProperty); } 
            set { SetValue(SelectedTabIndexProperty, value); }
        }

        public StartPageTab SelectedTab
        {
            get { return (StartPageTab)GetValue(SelectedTabProperty); }
            set { SetValue(SelectedTabProperty, value); }
        }

        /// <summary>
        /// The files last dropped on the start page (StartPage.importDropArea); they open at once.
        /// </summary>
        public List<string> Files
        {
            get { return _files; }
            // Assigning the list opens every path at once with a default VideoFormat. Assigning
            // null stores it and then throws in the foreach of OnFilesDropped.
            set { _files = value; OnFilesDropped(value, default(VideoFormat)); }
        }

        private List<string> _files;

        public ICommand PinProjectCommand { get; set; }
        public ICommand RestoreFromPublCommand { get; set; }
        public ICommand OpenRecentFromContextMenuCommand { get; set; }
        public ICommand OpenContainingFolderCommand { get; set; }
        public ICommand RemoveFromRecentsCommand { get; set; }

        /// <summary>
        /// Each instance gets its own RoutedCommand objects, so only the bindings added by this
        /// instance's AddCommandBindings answer them.
        /// </summary>
        public StartPageViewModel()
        {
            QuickStartVm = new QuickStartViewModel();
            OperationObserverVm = new OperationViewModel();
            PublManagerVM = new ShellViewModel();
            PinProjectCommand = new RoutedCommand();
            RestoreFromPublCommand = new RoutedCommand();
            OpenRecentFromContextMenuCommand = new RoutedCommand();
            OpenContainingFolderCommand = new RoutedCommand();
            RemoveFromRecentsCommand = new RoutedCommand();
        }

        /// <summary>
        /// Each read returns a new delegate. Data without a FileDrop entry is rejected outright,
        /// and otherwise DroppedProjectFiles decides for the whole set of dropped paths.
        /// </summary>
        public Func<IDataObject, bool> ValidateDragData => i =>
        {
            if (i.GetDataPresent(DataFormats.FileDrop))
            {
                return DroppedProjectFiles.AreAllAllowed(i.GetData(DataFormats.FileDrop) as string[]);
            }
            return false;
        };

        /// <summary>
        /// OpenFile runs its dialog through RunCommandIfNotBusyInBox, while the other bindings call
        /// their handlers directly. OpenRecent and the context-menu open share one handler. Pin,
        /// containing-folder and remove-from-recents share pinProject_CanExecute, since all three
        /// cast their parameter to ITreeOfPathsNode.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            commandBindings.Add(
                new CommandBinding(
                    PublisherAppCommands.OpenFile,
                    (sender, args) =>
                        RunCommandIfNotBusyInBox(
                            sender,
                            args,
                            args2 =>
                                 {
                                     var win = BusinessLogicUtils.GetWinFromCommandArgs(args2);

                                     // The dialog opens with Parameters.anyProjectTypeWithRemote,
                                     // is owned by the command's window and uses that window's
                                     // startup location.
                                     var d = new OpenFile_Dialog(Parameters.anyProjectTypeWithRemote) { WindowStartupLocation = win.WindowStartupLocation };
                                     d.Owner = win;
                                     var o = d.ShowDialog();

                                     if (o.HasValue && o.Value == false)
                                     {
                                         var file = d.File;
                                         file.OpenOrStoreBasedOnType(PublisherAppCommands.OpenFile, args2, "Failed to store remote project");
                                     }
                                 }),
                    OnOpen_CanExecute)
            );
            commandBindings.Add(new CommandBinding(PublisherAppCommands.OpenRecent, OpenRecent_Executed));
            commandBindings.Add(new CommandBinding(OpenRecentFromContextMenuCommand, OpenRecent_Executed));
            commandBindings.Add(new CommandBinding(PublisherAppCommands.OpenLocalExisting, OnOpenLocalExisting_Executed, OnOpen_CanExecute));
            commandBindings.Add(new CommandBinding(PinProjectCommand, OnPinProject_Executed, pinProject_CanExecute));
            commandBindings.Add(new CommandBinding(RestoreFromPublCommand, OnRestoreFromPubl_Executed));
            commandBindings.Add(new CommandBinding(PublisherAppCommands.MergeLocalExisting, OnMergeLocalExisting_Executed, OnOpen_CanExecute));
            commandBindings.Add(new CommandBinding(OpenContainingFolderCommand, OnOpenContainingFolder_Executed, pinProject_CanExecute));
            commandBindings.Add(new CommandBinding(RemoveFromRecentsCommand, OnRemoveFromRecents_Executed, pinProject_CanExecute));
        }

        /// <summary>
        /// Dropped project files open as a file chosen in the open dialog (OpenFile) does.
        /// </summary>
        protected override void OnFilesDropped(List<string> files, VideoFormat format)
        {
            // Each path opens in order with a null ExecutedRoutedEventArgs, since no command
            // raised the drop.
            foreach (var path in files)
                new FileStoragePath(path).OpenOrStoreBasedOnType(PublisherAppCommands.OpenFile, null, "Failed to store dropped project");
        }

        private void OnOpenContainingFolder_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // A file node's folder is the one that holds it; a folder node opens itself.
            var node = (ITreeOfPathsNode)e.Parameter;
            // UseShellExecute is required for a folder path to open in the system file browser,
            // because .NET Core defaults it to false.
            RunCommandIfNotBusyInBox(sender, e, args => Process.Start(new ProcessStartInfo(node.Folder.BaseFullPath) { UseShellExecute = true }));
        }

        /// <summary>
        /// Save runs before the notification so the rebuilt tree reflects history that is already
        /// persisted.
        /// </summary>
        private void OnRemoveFromRecents_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ((ITreeOfPathsNode)e.Parameter).RemoveFromRecents(Current.History);
            Current.Save();
            OnPropertyChanged(RecentProjectsChangedArgs);
        }

        private void OpenRecent_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The parameter must be an OpenRecentArgs; any other value gives null, and reading
            // AbsPath then throws.
            var args = e.Parameter as OpenRecentArgs;

            var file = new FileStoragePath(args.AbsPath);
            file.OpenOrStoreBasedOnType(PublisherAppCommands.OpenRecent, e, "Failed to store project received by email");
        }

        private void OnOpenLocalExisting_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var win = BusinessLogicUtils.GetWinFromCommandArgs(e);

            // Unlike OpenFile, the dialog here is limited by Parameters.onlyProjects.
            var d = new OpenFile_Dialog(Parameters.onlyProjects) { WindowStartupLocation = win.WindowStartupLocation };
            d.Owner = win;
            var o = d.ShowDialog();

            if (o.HasValue && o.Value == false)
            {
                // Mode is reset before the file opens, and the update check starts only after
                // OpenOrStoreBasedOnType returns.
                Mode = DisplayMode.Initial;

                var file = d.File;
                file.OpenOrStoreBasedOnType(PublisherAppCommands.OpenLocalExisting, e, "Failed to store existing project");

                UpdateChecker.StartBgThread(UpdateCheckerStaticState);
            }
        }

        private void OnMergeLocalExisting_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The operation window runs GetMergeMasterForNewProject without step display.
            var ow = OperationObserverWindow.Create(
                PublisherManager.GetMergeMasterForNewProject,
                e,
                title: OfferSelectAMasterOpWinStrings.Title,
                titleDescr: OfferSelectAMasterOpWinStrings.OpDescr,
                supportsSteps: false);

            var ret = ow.ShowDialog();
            // A closed or cancelled dialog (null or false) leaves Mode and the update check
            // untouched.
            if (ret == null || ret == false)
                return;

            Mode = DisplayMode.Initial;

            UpdateChecker.StartBgThread(UpdateCheckerStaticState);
        }

        private void OnRestoreFromPubl_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The publication comes from the selection on the model. CheckIfWeCanRestore may
            // cancel, which ends the command with nothing changed.
            var originalPubl = PublManagerVM.GetOriginalSelectedPublication(bySelectionOnModel: true);
            var w = PublisherManager.CheckIfWeCanRestore(originalPubl);
            if (w.Cancelled)
                return;

            // Confirmation is asked only for a warning above None.
            if (w.Gravity > Warnings.Gravity.None)
            {
                if (!YesNoInBox.UserSaysYes(w.Message, Warnings.ResourceManager.GetString(w.BoxTitleTranslationKey)))
                    return;

                // After the user confirms a warning, the publication is deselected before the
                // restore starts.
                originalPubl.Selected = false;
            }
            w.Close();

            var ow = OperationObserverWindow.Create(o =>
                {
                    // The handler runs before the operation. When the original publisher's
                    // template is obsolete and AskForTemplateDownload returns true, Success is set
                    // false and extraction is skipped. Otherwise Success takes the result of
                    // ExtractPublication.
                    o.PreOpHandlers.Add(ons =>
                    {
                        var origPublisher = PublisherManager.OriginalPublisher;
                        var ms = origPublisher.MasterStatus;
                        if (ms.TemplateObsolete)
                        {
                            if (MainWindow.AskForTemplateDownload(origPublisher))
                            {
                                ons.Success = false;
                                return;
                            }
                        }

                        ons.Success = PublisherManager.ExtractPublication(originalPubl);
                    });
                }, 
                e,
                supportsSteps:true,
                title: RestoreProjectFromPublowStrings.Title,
                titleDescr: RestoreProjectFromPublowStrings.Status0);

            var ret = ow.ShowDialog();
            if (ret == null || ret == false)
                return;

            // Mode is reset and the update check started only when the restore left a
            // PublisherManager in place.
            if (PublisherManager != null)
            {
                Mode = DisplayMode.Initial;
                UpdateChecker.StartBgThread(UpdateCheckerStaticState);

                return;
            }
        }

        private void pinProject_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Any other parameter type, including null, disables pinning, opening the containing
            // folder and removing from recents.
            e.CanExecute = e.Parameter is ITreeOfPathsNode; // It can be the Folder from which we want to remove from the List
        }

        private void OnPinProject_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The lookup path differs by node type: a folder uses Folder.BaseFullPath, a file uses
            // FullPath_ButChangeExtensionToMastF.
            var node = e.Parameter as ITreeOfPathsNode;
            var file = node.File;
            string path;

            if (file == null)
            {
                // folder
                path = node.Folder.BaseFullPath;
            }
            else
            {
                // file
                path = node.File.FullPath_ButChangeExtensionToMastF;
            }
            

            var pinned = false; // Starts unpinned

            if (file == null)
            {
                // Folder
                if (path.EndsWith(ProjectBase.ArchiveFileExtension)) path = path.GetPathBeforeLastDotIncludingDirAndBase();
                // Both sides are lower-cased, so "D:\Proj\Site" matches a pin read back as
                // "d:\proj\site".
                if (PinnedProjects.Contains(path.ToLower()))
                    pinned = true;
            }
            else
            {
                if (PinnedProjects.Contains(path.ToLower()))
                    pinned = true;
            }

            // The lookup decides the direction: a found path is removed, otherwise the node is
            // added.
            if (pinned)
                UnPinProject(sender, e);
            else
                PinProject(sender, e);

            // Both notifications are needed, because RecentProjects marks and orders pins from
            // PinnedProjects.
            OnPropertyChanged(PinnedProjectsChangedArgs);
            OnPropertyChanged(RecentProjectsChangedArgs);
        }

        /// <summary>
        /// Acts only when given ExecutedRoutedEventArgs carrying an ITreeOfPathsNode; anything else
        /// is ignored.
        /// </summary>
        private void PinProject(object sender, EventArgs e)
        {
            if (e is ExecutedRoutedEventArgs ev)
            {
                var node = ev.Parameter as ITreeOfPathsNode;

                if (node != null)
                {
                    var file = node.File;
                    string pinnableString;

                    if (file == null)
                    {
                        // User has selected a folder
                        pinnableString = node.Folder.Path.FullName;
                    }
                    else
                    {
                        // File
                        pinnableString = file.FullPath_ButChangeExtensionToMastF;
                    }

                    InputProjectsManager.AddProjectToPins(pinnableString); // Effective saving of the pin
                }
            }
        }

        /// <summary>
        /// Mirrors PinProject, computing the same string for each node type and passing it to
        /// RemoveProjectFromPins.
        /// </summary>
        private void UnPinProject(object sender, EventArgs e)
        {

            if (e is ExecutedRoutedEventArgs obj)
            {
                var node = obj.Parameter as ITreeOfPathsNode;

                if (node != null)
                {
                    var file = node.File;
                    string toRemove;

                    if (file == null)
                    {
                        // User has selected a folder
                        toRemove = node.Folder.Path.FullName;
                    }
                    else
                    {
                        // File
                        toRemove = file.FullPath_ButChangeExtensionToMastF;
                    }

                    InputProjectsManager.RemoveProjectFromPins(toRemove);
                }
            }
        }
    }
}
