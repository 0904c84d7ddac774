using System;
using System.Threading;

namespace Garnevo.Utilities.Operations
{
    /// <summary>
    /// The work an operation runs; it reports through the context it is given.
    /// </summary>
    public delegate void OperationExecutionDelegate(OperationContext context);

    /// <summary>
    /// What a running operation's work sees: whether a cancel was asked for, and where its progress
    /// and result go.
    /// </summary>
    public class OperationContext
    {
        private volatile bool cancellationPending;

        public bool CancellationPending
        {
            get { return cancellationPending; }
        }

        /// <summary>
        /// Set when the work gave up; the operation then ends as canceled.
        /// </summary>
        public bool IsCanceled { get; private set; }

        public object Result { get; private set; }

        public double Progress { get; private set; }

        public event EventHandler ProgressChanged;

        public void ReportProgress(double progress, object state)
        {
            Progress = progress;
            EventHandler handler = ProgressChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            IsCanceled = true;
        }

        public void SetResult(object result)
        {
            Result = result;
        }

        internal void RequestCancel()
        {
            cancellationPending = true;
        }
    }

    public class OperationFinishedEventArgs : EventArgs
    {
        public OperationFinishedEventArgs(object result)
        {
            Result = result;
        }

        public object Result { get; private set; }
    }

    public class OperationCanceledEventArgs : EventArgs
    {
    }

    public class OperationFailedEventArgs : EventArgs
    {
        public OperationFailedEventArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }

    /// <summary>
    /// Runs a piece of work, on a pool thread or at once, and ends it with exactly one of Finished,
    /// Canceled or Failed.
    /// </summary>
    public class BackgroundOperation
    {
        private readonly OperationExecutionDelegate work;
        private readonly bool runInBackground;

        public BackgroundOperation(OperationExecutionDelegate work, bool runInBackground)
        {
            this.work = work;
            this.runInBackground = runInBackground;
            Context = new OperationContext();
        }

        public OperationContext Context { get; private set; }

        public event EventHandler<OperationFinishedEventArgs> Finished;
        public event EventHandler<OperationFailedEventArgs> Failed;
        public event EventHandler<OperationCanceledEventArgs> Canceled;

        internal event EventHandler Started;
        internal event EventHandler Ended;

        public void Execute()
        {
            if (runInBackground)
                ThreadPool.QueueUserWorkItem(state => Run());
            else
                Run();
        }

        public void Cancel()
        {
            Context.RequestCancel();
        }

        private void Run()
        {
            Raise(Started, EventArgs.Empty);
            try
            {
                work(Context);
                if (Context.IsCanceled)
                    Raise(Canceled, new OperationCanceledEventArgs());
                else
                    Raise(Finished, new OperationFinishedEventArgs(Context.Result));
            }
            catch (Exception ex)
            {
                if (Context.IsCanceled)
                    Raise(Canceled, new OperationCanceledEventArgs());
                else
                    Raise(Failed, new OperationFailedEventArgs(ex));
            }
            finally
            {
                Raise(Ended, EventArgs.Empty);
            }
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler != null) handler(this, args);
        }

        private void Raise(EventHandler handler, EventArgs args)
        {
            if (handler != null) handler(this, args);
        }
    }
}
