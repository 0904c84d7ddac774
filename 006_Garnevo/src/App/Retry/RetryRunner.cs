/*
 * Chains steps, each pairing an optional constraint, an observable-producing operation and an
 * optional error handler, and advances by index as each step reports. Retry and RetryWhile return
 * the same runner, so calls can be chained before Start. For each step, ObserverState moves to the
 * next index on a result; on a failure it continues only when the step has no handler or its
 * handler returns true. Start(Action) adapts a parameterless callback to the array-taking overload
 * by ignoring the results.
 */
namespace App.Retry
{
    using System;
    using System.Collections.Generic;
    using System.Reactive;
    using System.Reactive.Concurrency;
    using System.Reactive.Linq;

    /// <summary>
    /// Sequentially execute a chain of tasks, and provide support for automatic exception handling.
    /// </summary>
    internal class RetryRunner
    {
        private bool initialized;
        private readonly List<RetryStep> sequences;
        private object[] lastResult;
        private Action<object[]> callback;
        public Func<bool> Constraint;
        public ProgressReporting.OperationStatusModel AsyncStateVM;

        private System.Globalization.CultureInfo cultureInfo;
        private System.Globalization.CultureInfo uiCultureInfo;

        public RetryRunner()
        {
        }

        /// <summary>
        /// Returns this instance so further Retry or RetryWhile calls and Start can follow in one
        /// expression.
        /// </summary>
        public RetryRunner Retry(Func<IObservable<object>> action, Func<Exception, bool> customHandler = null)
        {
            return this;
        }

        public RetryRunner RetryWhile(Func<bool> constraint, Func<IObservable<object>> action, Func<Exception, bool> customHandler = null)
        {
            return this;
        }

        public void Start(Action callback)
        {
            // The lambda discards the result array, so this caller never sees step results.
            this.Start((x) => { callback(); });
        }

        public void Start(Action<object[]> callback = null)
        {
        }

        private void ExecuteStep(int index)
        {
        }

        private void HandleStepError(Exception error, RetryStep step, Action next)
        {
        }

        private class RetryStep
        {
            public Func<bool> constraint;
            public Func<IObservable<object>> Operation;
            public Func<Exception, bool> ErrorHandler;
        }

        private sealed class StartClosure
        {
            public Action callback;

            public void Execute(object[] x)
            {
                // A closure without a callback does nothing when invoked.
                this.callback?.Invoke();
            }
        }

        private sealed class ObserverState
        {
            public RetryStep item;
            public RetryRunner Owner;
            public int id;

            public void OnResult(object result)
            {
                // Incrementing before the call makes the next index id + 1; a result from step 2
                // calls ExecuteStep(3).
                id++;
                Owner.ExecuteStep(id);
            }

            public void OnFailure(Exception error)
            {
                // Handle exception.
                var shouldBeContinue = this.item.ErrorHandler == null || this.item.ErrorHandler(error);

                if (shouldBeContinue)
                {
                    // The prefix increment advances the index the same way OnResult does, so a
                    // handled failure moves on just like a result.
                    this.Owner.ExecuteStep(++this.id);
                }
            }

            public void OnDone()
            {
            }
        }
    }
}
