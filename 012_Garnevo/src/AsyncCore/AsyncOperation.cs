/*
 * Base class for asynchronous operations: a subclass decides through CanComplete whether a value
 * may finish the operation and supplies its client state through CreateState. Each instance keeps
 * its own lock object, subscription handle and pending value. As written, the accessors return
 * null, and Run, Complete and the setters have empty bodies.
 */
using System;
using Messaging;
using ErrorEvents;
using Events;
using Concurrency;

namespace AsyncCore
{
    public abstract class AsyncOperation
    {
        /// <summary>
        /// Private lock object, one per instance, and not exposed to subclasses.
        /// </summary>
        private readonly object syncRoot = new object();
        private SessionHandle subscription;
        private object pendingValue;

        protected abstract bool CanComplete(object value);

        protected abstract ServiceClientBase CreateState();

        public SessionHandle Subscription()
        {
            return null;
        }

        private void SetSubscription(SessionHandle value)
        {
        }

        protected object PendingValue() {
            return null;
        }

        private void SetPendingValue(object value) {
        }

        public void Run() {
        }

        protected void Complete(object value) {
        }

        private object FilterResult(object value)
        {
            return null;
        }

        private object UnwrapResult(object value)
        {
            return null;
        }

        protected AsyncOperation() { }
        
        #region class CompletionState
        /// <summary>
        /// Holds the result or the exception taken from the completion and failure event handlers.
        /// </summary>
        private sealed class CompletionState {
            public object result;
            public Exception exception;

            public void OnCompleted(object sender, ResultEventArgs args)
            {
            }

            public void OnFailed(object sender, ErrorEventArgs args)
            {
            }
        }
        #endregion
    }
}
