/*
 * Describes a long-running operation: Execute starts it, either Cancel overload asks it to stop,
 * four flags expose its state, and separate events report its result, errors, cancellation, end,
 * progress and changes to IsCancelable.
 */
using System;
using Messaging;
using ErrorEvents;
using ItemEvents;
using CompletionEvents;
using ProgressEvents;

namespace AsyncOperations
{
    public partial interface IAsyncOperation
    {
        bool IsBusy { get; }
        bool IsCancelable { get; }
        bool IsEnabled { get; }
        bool IsPaused { get; }
        event EventHandler<ResultEventArgs> Finished;
        event EventHandler<ErrorEventArgs> Failed;
        event EventHandler<ItemChangedEventArgs> Canceled;
        event EventHandler<CompletionEventArgs> Ended;
        event EventHandler<ProgressEventArgs> ProgressChanged;
        event EventHandler IsCancelableChanged;
        void Cancel();
        void Cancel(object parameter);
        void Execute();
    }
}
