using System;
using System.Collections.Generic;

namespace ___codefort
{
    /// <summary>
    /// The kinds of task an operation on the open project runs as.
    /// </summary>
    internal enum TaskKind
    {
        Desktop,
        SaveProject,
        Packaging,
        Publication,
        ProjectConversion,
        Publishing,
        PageChange,
        jFge
    }

    /// <summary>
    /// The kinds of output an operation on the project produces.
    /// </summary>
    internal enum PublicationKind
    {
        hoCh,
        eBgP
    }

    /// <summary>
    /// A piece of work run once by Execute: it lays out its progress steps (InitializeProgressManager),
    /// does its work (PerformExecution), reports progress in percent and ends with
    /// HandleExecutionResult. It can be cancelled while it allows that.
    /// </summary>
    internal abstract class ExecutableOperation
    {
        private ProgressManager progressManager;

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public event EventHandler Completed;

        public bool CanCancel { get; private set; }

        public bool CancellationPending { get; private set; }

        public bool IsExecuting { get; private set; }

        public bool IsCompleted { get; private set; }

        /// <summary>
        /// The last progress reported, in percent of the whole operation.
        /// </summary>
        public double Progress { get; private set; }

        public object ExecutionResult { get; protected set; }

        public ProgressInfo CurrentProgressInfo { get; protected set; }

        protected ProgressManager CurrentProgressManager
        {
            get { return progressManager; }
        }

        /// <summary>
        /// Whether progress is sampled on a timer rather than only at step bounds.
        /// </summary>
        protected virtual bool IsProgressSamplingOn
        {
            get { return true; }
        }

        public void Execute()
        {
            if (IsExecuting)
                throw new InvalidOperationException("The operation is already running.");
            IsExecuting = true;
            IsCompleted = false;
            CancellationPending = false;
            try
            {
                progressManager = new ProgressManager();
                InitializeProgressManager();
                PerformExecution();
            }
            finally
            {
                IsExecuting = false;
            }
        }

        public void Cancel()
        {
            if (!CanCancel || CancellationPending)
                return;
            CancellationPending = true;
            PerformCancelation();
        }

        protected void changeCancelability(bool canCancel)
        {
            CanCancel = canCancel;
        }

        protected virtual void InitializeProgressManager()
        {
        }

        protected virtual void PerformExecution()
        {
            HandleExecutionResult();
        }

        protected virtual void PerformCancelation()
        {
        }

        protected ProgressInfo GetProgressInfo(ProgressStep step)
        {
            return progressManager.GetProgressInfo(step);
        }

        public void ReportProgress(double percent)
        {
            Progress = percent;
            EventHandler<ProgressChangedEventArgs> handler = ProgressChanged;
            if (handler != null)
                handler(this, new ProgressChangedEventArgs(percent));
        }

        protected virtual void PreHandleExecutionResult()
        {
        }

        protected void HandleExecutionResult()
        {
            PreHandleExecutionResult();
            IsCompleted = true;
            EventHandler handler = Completed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    internal class ProgressChangedEventArgs : EventArgs
    {
        public ProgressChangedEventArgs(double percent)
        {
            Percent = percent;
        }

        public double Percent { get; private set; }
    }

    internal abstract class ServiceBase : ExecutableOperation
    {
    }

    internal abstract class ComponentBase : ExecutableOperation
    {
    }

    /// <summary>
    /// An operation on the open project.
    /// </summary>
    internal abstract class CancellableOperation : ExecutableOperation
    {
        protected CancellableOperation(AppState hostProject, TaskKind kind)
        {
            HostProject = hostProject;
            Kind = kind;
            changeCancelability(true);
        }

        public AppState HostProject { get; private set; }

        public TaskKind Kind { get; private set; }
    }

    internal abstract class ProgressOperation : CancellableOperation
    {
        protected ProgressOperation(AppState hostProject, TaskKind kind)
            : base(hostProject, kind)
        {
        }
    }

    /// <summary>
    /// An operation that publishes the open project as its publication settings say.
    /// </summary>
    internal abstract class ProgressOperationBase : CancellableOperation
    {
        protected ProgressOperationBase(AppState hostProject, PublicationInfo publicationInfo)
            : base(hostProject, TaskKind.Publication)
        {
            PublicationInfo = publicationInfo;
        }

        public PublicationInfo PublicationInfo { get; private set; }
    }

    internal abstract class ProgressManagedOperation : ProgressOperationBase
    {
        protected ProgressManagedOperation(AppState hostProject, PublicationInfo publicationInfo)
            : base(hostProject, publicationInfo)
        {
        }

        protected PublicationInfo fmeh
        {
            get { return PublicationInfo; }
        }
    }

    /// <summary>
    /// An operation on a file that keeps a backup of it in a folder first.
    /// </summary>
    internal abstract class BackupOperation : ExecutableOperation
    {
        protected readonly string folderPath;

        protected BackupOperation(string backupFolderPath)
        {
            folderPath = backupFolderPath;
            changeCancelability(true);
        }

        public string BackupFolderPath
        {
            get { return folderPath; }
        }
    }

    internal abstract class BackupOperationBase : BackupOperation
    {
        protected BackupOperationBase(string backupFolderPath)
            : base(backupFolderPath)
        {
        }
    }

    /// <summary>
    /// How imported files join the book.
    /// </summary>
    internal enum vl
    {
        Append,
        gLli
    }

    /// <summary>
    /// What an import brings into the book: the source files, and in the replacing mode the numbers
    /// of the pages they replace.
    /// </summary>
    internal class gg
    {
        public gg()
        {
            SourceFiles = new List<string>();
            ReplacedPages = new List<int>();
        }

        public List<string> SourceFiles { get; private set; }

        public vl Mode { get; set; }

        public List<int> ReplacedPages { get; private set; }

        public vl dJk
        {
            get { return Mode; }
            set { Mode = value; }
        }

        public List<int> gLkW
        {
            get { return ReplacedPages; }
        }
    }

    /// <summary>
    /// The same under the name the project import takes it by.
    /// </summary>
    internal class ImportInfo : gg
    {
    }

    /// <summary>
    /// Imports files into the open book.
    /// </summary>
    internal abstract class BookImportOperation : CancellableOperation
    {
        protected BookImportOperation(AppState hostProject, gg importInfo)
            : base(hostProject, TaskKind.PageChange)
        {
            ImportInfo = importInfo;
        }

        public gg ImportInfo { get; private set; }
    }

    internal abstract class PageImportOperation : BookImportOperation
    {
        protected PageImportOperation(AppState hostProject, gg importInfo)
            : base(hostProject, importInfo)
        {
        }

        internal class ImportHelperOne
        {
        }
    }

    /// <summary>
    /// Runs an operation to its end.
    /// </summary>
    internal class OperationRunner
    {
        public OperationRunner(ExecutableOperation operationToExecute)
        {
            if (operationToExecute == null)
                throw new ArgumentNullException("operationToExecute");
            Operation = operationToExecute;
        }

        public ExecutableOperation Operation { get; private set; }

        public virtual void Run()
        {
            Operation.Execute();
        }
    }

    /// <summary>
    /// The task bar button of the main window, which shows the progress of a running operation.
    /// </summary>
    internal interface ITaskBarService
    {
    }
}
