using System;
using System.Collections.Generic;

namespace Garnevo.Utilities.Operations
{
    /// <summary>
    /// Makes operations, wires their events and keeps the running ones so they can be canceled.
    /// </summary>
    public static class OperationFactory
    {
        private static readonly List<BackgroundOperation> running = new List<BackgroundOperation>();

        public static BackgroundOperation CreateOperation(OperationExecutionDelegate work, bool runInBackground)
        {
            return new BackgroundOperation(work, runInBackground);
        }

        /// <summary>
        /// The given callbacks learn when the operation starts and when it has ended.
        /// </summary>
        public static BackgroundOperation AttachProgressReporting(BackgroundOperation operation, Action<BackgroundOperation> accepted, Action<BackgroundOperation> completed)
        {
            operation.Started += (s, e) => accepted(operation);
            operation.Ended += (s, e) => completed(operation);
            return operation;
        }

        /// <summary>
        /// Keeps the operation among the running ones until it ends.
        /// </summary>
        public static BackgroundOperation RegisterOperation(BackgroundOperation operation)
        {
            lock (running)
                running.Add(operation);
            operation.Ended += (s, e) => { lock (running) running.Remove(operation); };
            return operation;
        }

        public static IList<BackgroundOperation> RunningOperations
        {
            get { lock (running) return running.ToArray(); }
        }

        public static void AddFinishedEvent(BackgroundOperation operation, EventHandler<OperationFinishedEventArgs> handler)
        {
            operation.Finished += handler;
        }

        public static void AddFailedEvent(BackgroundOperation operation, EventHandler<OperationFailedEventArgs> handler)
        {
            operation.Failed += handler;
        }

        public static void AddCanceledEvent(BackgroundOperation operation, EventHandler<OperationCanceledEventArgs> handler)
        {
            operation.Canceled += handler;
        }

        public static void CancelOperation(BackgroundOperation operation)
        {
            operation.Cancel();
        }
    }
}
