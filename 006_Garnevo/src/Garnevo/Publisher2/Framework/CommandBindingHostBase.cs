/*
 * Base for view models that own command bindings and a one-time disposal flag. CommandBindings is
 * built lazily on first read from BindingSource, so a subclass must fill BindingSource before
 * anything reads the collection. AddCommandBindings copies those bindings into another collection.
 * Dispatcher helpers run work on the application's UI thread, either synchronously (RunOnUiThread,
 * InvokeHandler) or queued (RunDeferred), and run it directly when there is no Application.
 * Dispose runs onDispose(true) on its first call only, and IsEnabled6 reports false from then on.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using App.Expressions;

namespace Garnevo.Publisher2.Framework
{
    internal abstract class CommandBindingHostBase : NotifyPropertyBase, IDisposable
    {
        /// <summary>
        /// Read only when the collection is first built, so later changes to it are not seen unless
        /// the setter resets the collection to null.
        /// </summary>
        protected IEnumerable<CommandBinding> BindingSource;
        private CommandBindingCollection commandBindings;
        private bool shouldDispose;

        public CommandBindingCollection CommandBindings
        {
            get
            {
                if (this.commandBindings == null)
                {
                    this.commandBindings = new CommandBindingCollection();
                    if (this.BindingSource != null)
                    {
                        foreach (CommandBinding binding in this.BindingSource)
                        {
                            this.commandBindings.Add(binding);
                        }
                    }
                }
                return this.commandBindings;
            }
            // Assigning null makes the next get rebuild the collection from BindingSource.
            protected set { this.commandBindings = value; }
        }

        public bool IsEnabled6
        {
            // True until Dispose has run.
            get { return !this.ShouldDispose; }
        }

        public virtual void AddCommandBindings(CommandBindingCollection target)
        {
            if (target == null)
            {
                return;
            }
            foreach (CommandBinding binding in this.CommandBindings)
            {
                // Calling this again for the same target does not add a binding twice.
                if (!target.Contains(binding))
                {
                    target.Add(binding);
                }
            }
        }

        public virtual void ClearCommandBindings()
        {
            // The emptied collection stays non-null, so the getter will not refill it from
            // BindingSource.
            this.CommandBindings.Clear();
        }

        protected virtual void InvokeHandler(Delegate handler, params object[] args)
        {
            // From a background thread the caller blocks until the handler has run on the UI
            // thread.
            this.RunOnUiThread(() => this.RaiseHandler(handler, args));
        }

        protected void RunOnUiThread(Action action)
        {
            if (action == null)
            {
                return;
            }
            // With no Application, the action runs on the calling thread.
            Dispatcher dispatcher = Application.Current != null ? Application.Current.Dispatcher : null;
            // Code already on the UI thread runs the action directly.
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }

        protected void RunDeferred(Action action)
        {
            if (action == null)
            {
                return;
            }
            Dispatcher dispatcher = Application.Current != null ? Application.Current.Dispatcher : null;
            if (dispatcher == null)
            {
                action();
            }
            else
            {
                // BeginInvoke queues the action and returns, so it runs after the current work
                // even on the UI thread. Without a dispatcher it runs at once, which changes that
                // order.
                dispatcher.BeginInvoke(action);
            }
        }

        protected virtual void RaiseHandler(Delegate handler, params object[] args)
        {
            if (handler != null)
            {
                // The args must match the handler's parameters in count and type, and an exception
                // from the handler arrives wrapped in TargetInvocationException.
                handler.DynamicInvoke(args);
            }
        }

        protected bool ShouldDispose
        {
            get { return this.shouldDispose; }
            private set { this.shouldDispose = value; }
        }

        protected virtual void onDispose(bool disposing)
        {
            // The bindings are cleared only on the disposing path. An override that skips the base
            // call leaves them in place.
            if (disposing && this.commandBindings != null)
            {
                this.commandBindings.Clear();
            }
        }

        public void Dispose()
        {
            // A second call returns here, so onDispose runs at most once.
            if (this.ShouldDispose)
            {
                return;
            }
            this.ShouldDispose = true;
            this.onDispose(true);
            GC.SuppressFinalize(this);
        }

        protected CommandBindingHostBase()
        {
        }

        /// <summary>
        /// Raised when a change the user asked for was refused, with the reason to show.
        /// </summary>
        public event EventHandler<EventArgsVMtoChanged> Publisher2StateChanged;

        protected void OnPublisher2StateChanged(EventArgsVMtoChanged e)
        {
            // The local copy keeps a handler removed on another thread between the check and the
            // call from turning into a null call.
            EventHandler<EventArgsVMtoChanged> handler = Publisher2StateChanged;
            if (handler != null)
                handler(this, e);
        }
    }

    /// <summary>
    /// Why a view model refused a change.
    /// </summary>
    internal enum ErrorType
    {
        /// <summary>A published publication cannot be changed.</summary>
        NoChangeOnPublishFeedback
    }

    /// <summary>
    /// A refused change: its reason and the values the message names.
    /// </summary>
    internal class EventArgsVMtoChanged : EventArgs
    {
        public EventArgsVMtoChanged(ErrorType error, string[] arguments)
        {
            Error = error;
            Arguments = arguments;
        }

        public ErrorType Error { get; private set; }
        public string[] Arguments { get; private set; }
    }
}
