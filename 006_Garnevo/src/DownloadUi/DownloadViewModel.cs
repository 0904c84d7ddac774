/*
 * Drives a download window over a set of publications: each publication becomes a DownloadItem row
 * in Projects, and the books of those publications feed one BookDownloadTask that is created when
 * the window loads. The skip handler picks the first row whose ReadyForDownload is false, makes it
 * CurrentProject and starts it, and it runs on load and after a confirmed close. The task's data,
 * error and completion events update ProgressValue, IsProgressing, TotalProgressStatus and the
 * IsCompleted and IsCancelled flags inside RunTransaction, reading progress from CurrentProject.
 * Commands are bound from whatever command objects the properties hold when AddCommandBindings
 * runs.
 */
using BookDownloader;
using SourceEventModels;
using Library.Items;
using Execution2;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using App.Books2;
using App.Dialogs;
using App.Expressions;
using App.Presentation;
using App.Windowing2;
using Dialogs3;
using Downloading;
using Downloads4;
using Transactions;

namespace DownloadUi
{
    class DownloadViewModel : MainWindow2
    {
        #region events

        /// <summary>
        /// Change arguments built once from property expressions, so they are not rebuilt for every
        /// notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs CurrentProjectChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(a => a.CurrentProject);
        public static readonly PropertyChangedEventArgs ProgressValueChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(a => a.ProgressValue);
        public static readonly PropertyChangedEventArgs ProgressValueStringChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(a => a.ProgressValueString);
        public static readonly PropertyChangedEventArgs IsProgressingChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(a => a.IsProgressing);
        public static readonly PropertyChangedEventArgs TotalProgressStatusChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DownloadViewModel>(a => a.TotalProgressStatus);

        #endregion

        #region Attributes

        DownloadItem currentProject;
        readonly IEnumerable<BookDetails> books;
        BookDownloadTask downloadTask;
        double progressValue;
        bool isProgressing;
        string totalProgressStatus;
        System.Collections.ObjectModel.ObservableCollection<DownloadItem> projects;
        System.Windows.Input.ICommand cancelCommand;
        System.Windows.Input.ICommand openProjectCommand;
        System.Windows.Input.ICommand skipCommand;

        #endregion

        #region Constructor
        public DownloadViewModel(IEnumerable<PublicationItemViewModel> publications)
        {
            // Select is deferred, so books is a lazy projection over publications that is only
            // enumerated when BookDownloadTask uses it.
            this.books = publications.Select(a => a.Book);
            // One DownloadItem per publication, in the same order, so Projects and books line up
            // item by item.
            this.Projects = new ObservableCollection<DownloadItem>(publications.Select(a => new DownloadItem(a)));
        }
        #endregion

        #region Properties

        public string Title
        {
            get
            {
                // The caption is passed through localize before it is shown.
                return "Loading your PridaRex account".localize();
            }
        }

        public ObservableCollection<DownloadItem> Projects
        {
            get
            {
                return this.projects;
            }
            set
            {
                this.projects = value;
                this.NotifyPropertyChanged(a => a.Projects);
            }
        }

        public DownloadItem CurrentProject
        {
            get
            {
                return this.currentProject;
            }
            // Only the handlers in this class assign the current project, and change is raised
            // only when != reports a different item.
            private set
            {
                if (this.currentProject != value)
                {
                    this.currentProject = value;
                    this.NotifyPropertyChanged(a => a.CurrentProject);
                }
            }
        }

        public double ProgressValue
        {
            get
            {
                return this.progressValue;
            }
            set
            {
                // ProgressValueString is derived from this value, so both changes are raised
                // together whenever the value really changes.
                if (this.progressValue != value)
                {
                    this.progressValue = value;
                    this.NotifyPropertyChanged(a => a.ProgressValue);
                    this.NotifyPropertyChanged(a => a.ProgressValueString);
                }
            }
        }

        public string ProgressValueString
        {
            get
            {
                // Math.Floor drops the fraction instead of rounding, so 42.7 becomes "42%" and
                // 99.9 becomes "99%".
                return Math.Floor(this.ProgressValue).ToString() + "%";
            }
        }

        public bool IsProgressing
        {
            get
            {
                return this.isProgressing;
            }
            set
            {
                if (this.isProgressing != value)
                {
                    this.isProgressing = value;
                    this.NotifyPropertyChanged(a => a.IsProgressing);
                }
            }
        }

        public string TotalProgressStatus
        {
            get
            {
                return this.totalProgressStatus;
            }
            set
            {
                if (this.totalProgressStatus != value)
                {
                    this.totalProgressStatus = value;
                    this.NotifyPropertyChanged(a => a.TotalProgressStatus);
                }
            }
        }

        public bool IsSingleProjectDownloading
        {
            get
            {
                // True only when exactly one row has ReadyForDownload true; it is false with two
                // such rows, with none, or when Projects is null.
                return this.Projects != null && this.Projects.Count(a => a.ReadyForDownload == true) == 1;
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// The task is created here rather than in the constructor, so the lazy books sequence is
        /// first read once the window has loaded.
        /// </summary>
        protected override void onWindowLoaded()
        {
            base.onWindowLoaded();

            this.downloadTask = new BookDownloadTask(this.books);
            this.downloadTask.DataReceived += this.OnDataReceived;
            this.downloadTask.ErrorOccurred += this.OnErrorOccurred;
            this.downloadTask.Completed += this.OnTaskCompleted;

            // Reuses the skip handler with null arguments to start the first pending project; that
            // handler never reads its arguments.
            this.OnSkipExecuted(this, null);
        }

        /// <summary>
        /// Resets progress and both outcome flags in one transaction and tells the current project
        /// it is no longer downloading.
        /// </summary>
        void OnErrorOccurred(object sender, ErrorArgs e)
        {
            RunTransaction(b =>
            {
                this.progressValue = 0;
                this.IsProgressing = false;
                this.IsCompleted = false;
                this.IsCancelled = false;

                this.CurrentProject.SetDownloading(false);
            });
        }

        /// <summary>
        /// Every download-task handler in this class routes its state changes through this wrapper
        /// around Transaction.Run.
        /// </summary>
        static void RunTransaction(Action<ITransaction> action)
        {
            Transaction.Run(action);
        }

        #endregion

        #region Commands

        public ICommand CancelCommand
        {
            get
            {
                return this.cancelCommand;
            }
            set
            {
                this.cancelCommand = value;
                this.NotifyPropertyChanged(a => a.CancelCommand);
            }
        }

        public ICommand OpenProjectCommand
        {
            get
            {
                return this.openProjectCommand;
            }
            set
            {
                this.openProjectCommand = value;
                this.NotifyPropertyChanged(a => a.OpenProjectCommand);
            }
        }

        public ICommand SkipCommand
        {
            get
            {
                return this.skipCommand;
            }
            set
            {
                this.skipCommand = value;
                this.NotifyPropertyChanged(a => a.SkipCommand);
            }
        }

        /// <summary>
        /// Reads the command properties at call time, so a command assigned after this call is not
        /// part of these bindings.
        /// </summary>
        public override void AddCommandBindings(CommandBindingCollection a)
        {
            a.Add(new CommandBinding(this.OpenProjectCommand, this.OnOpenProjectExecuted));
            a.Add(new CommandBinding(this.SkipCommand, this.OnSkipExecuted));
            a.Add(new CommandBinding(this.CancelCommand, this.OnCancelExecuted));
        }

        void OnOpenProjectExecuted(object a, System.Windows.Input.ExecutedRoutedEventArgs b)
        {
            var info = b.Parameter as DownloadTask;

            // First throws when no row has the parameter's Id, rather than returning null.
            var project = this.Projects.First(proj => proj.Id == info.Id);
            this.CurrentProject = project;
            project.StartDownload();
        }

        void OnCancelExecuted(object a, System.Windows.Input.ExecutedRoutedEventArgs b)
        {
            // A parameter that is not a DownloadItem makes this handler do nothing.
            var project = b.Parameter as DownloadItem;

            if (project != null)
            {
                this.CurrentProject = project;

                project.CancelDownload();
            }
        }

        void OnSkipExecuted(object a, System.Windows.Input.ExecutedRoutedEventArgs b)
        {
            // Rows are scanned in Projects order, so earlier publications are started first.
            var downloadProj = this.Projects.FirstOrDefault(proj => proj.ReadyForDownload == false);

            if (downloadProj != null)
            {
                this.CurrentProject = downloadProj;

                downloadProj.StartDownload();
            }
            else
            {
                // With no pending row left, the run counts as finished: IsCompleted goes true and
                // IsCancelled is cleared.
                this.CurrentProject = null;
                this.IsCompleted = true;
                this.IsCancelled = false;
            }
        }

        /// <summary>
        /// A pending current project triggers a question; answering Yes stops every row and marks
        /// the run cancelled, any other answer returns ClosingDecision.Confirm, and with nothing
        /// pending the run is marked cancelled without asking.
        /// </summary>
        protected override DialogWindowBase.ClosingDecision confirmClosing()
        {
            if (this.CurrentProject != null && this.CurrentProject.ReadyForDownload == false)
            {
                if (MessageDialog.ShowQuestion("The following projects are being downloaded: {0}\r\nAre you sure to cancel the downloading process?".localize(), this.CurrentProject) == ButtonResult.Yes)
                {
                    this.IsProgressing = false;

                    foreach (var t in this.Projects)
                    {
                        t.SetDownloading(false);
                    }

                    this.IsCompleted = false;
                    this.IsCancelled = true;

                    // This call may start the next pending row; when none is left, it sets
                    // IsCompleted true and IsCancelled false, overriding the two lines above.
                    this.OnSkipExecuted(this, null);
                    return new DialogWindowBase.ClosingDecision(false);
                }

                return DialogWindowBase.ClosingDecision.Confirm;
            }
            else
            {
                this.IsCompleted = false;
                this.IsCancelled = true;
            }

            return new DialogWindowBase.ClosingDecision(false);
        }

        #endregion

        #region MethodsN

        /// <summary>
        /// Ends the run as completed: progress is reset, IsCompleted is set and IsCancelled is
        /// cleared, all in one transaction.
        /// </summary>
        void OnTaskCompleted(DownloadTask a)
        {
            RunTransaction(b =>
            {
                this.progressValue = 0;
                this.IsProgressing = false;
                this.IsCompleted = true;
                this.IsCancelled = false;

                this.CurrentProject.SetDownloading(false);
            });
        }

        /// <summary>
        /// Each data event pulls progress from the current project, or 0 and an empty status when
        /// there is none, then raises StatusChangedArgs on every row so each one refreshes.
        /// </summary>
        void OnDataReceived(object sender, DataEventArgs e)
        {
            RunTransaction(a =>
            {
                this.IsProgressing = true;
                this.ProgressValue = this.CurrentProject != null ? this.CurrentProject.ReadProgressUpdate() : 0;
                this.TotalProgressStatus = this.CurrentProject != null ? this.CurrentProject.ReadProgressStatus() : "";

                foreach (var project in this.Projects)
                {
                    project.NotifyChange(DownloadItem.StatusChangedArgs);
                }
            });
        }
        #endregion

        // Whether the downloads ended, or were cancelled by closing the window.
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Set true only when closing is confirmed or nothing is pending at close; the error,
        /// completion and no-pending-row paths all clear it.
        /// </summary>
        public bool IsCancelled { get; set; }
    }
}
