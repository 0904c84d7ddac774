/*
 * A runnable task that starts with or without a parameter and can be cancelled. It reports whether
 * it is executing and whether it can be cancelled.
 */
using SourceEventModels;
using ErrorMessaging;
using DialogMessaging;
using System;

namespace DialogOptions
{
    public interface IExecutableTask
    {
        /// <summary>
        /// Each event uses its own event-args type; the two ErrorArgs types come from different
        /// namespaces, Hosting3 and Execution2.
        /// </summary>
        event EventHandler<CancelRequestedArgs> Finished;

        event EventHandler<Hosting3.ErrorArgs> Failed;

        event EventHandler<CheckResultEventArgs> Canceled;

        event EventHandler<DataEventArgs> Ended;

        event EventHandler<Execution2.ErrorArgs> ProgressChanged;

        event EventHandler IsCancelableChanged;

        bool IsExecuting();

        bool IsCancelable { get; }

        bool IsCancellationPossible();

        bool CanCancelNow { get; }

        void Execute();

        void Execute(object parameter);

        void Cancel();
    }
}
