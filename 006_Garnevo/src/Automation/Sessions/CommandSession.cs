namespace Automation.Sessions
{
    using System;
    using System.Collections.Generic;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Windows;
    using System.Windows.Controls;
    
    
    using App.Toolbars;
    
    using CallbackTracking;
    
    using App.Sessions.Contracts;
    
    
    
    
    /// <summary>
    /// The bridge 6.
    /// </summary>
    internal class CommandSession : IToolbar, IEventBus, IScriptBridge
    {
        /// <summary>
        /// The owner.
        /// </summary>
        private ICallbackTracker owner;
        
        /// <summary>
        /// The delayed calls.
        /// </summary>
        private readonly Queue<CommandSession.QueuedCall> delayedCalls;

        /// <summary>
        /// The javascript property waithers.
        /// </summary>
        private readonly IDictionary<string, SessionState2> propertyWaiters;

        /// <summary>
        /// The event handlers.
        /// </summary>
        private readonly IDictionary<string, Func<ReportSection, bool>> eventHandlers;

        /// <summary>
        /// The is caching enabled.
        /// </summary>
        private bool isCachingEnabled;

        /// <summary>
        /// Assigns the owner.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public void Bind(ICallbackTracker owner)
        {
            // All three browser events are subscribed on every call with no matching unsubscribe,
            // so binding the same browser twice makes each handler run twice per event.
            this.owner = owner;
            // Connecting does nothing of its own, so a session only becomes enabled through
            // DomLoaded, not through Connected.
            this.owner.GetBrowser().Connected += this.OnConnect;
            this.owner.GetBrowser().Disconnected += this.OnDisconnect;
            // DomLoaded is the only place IsEnabled turns true; until it fires, every CallFunction
            // is queued instead of sent.
            this.owner.GetBrowser().DomLoaded += this.OnDomLoaded;
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Refresh()
        {
            // Only the queued calls are dropped here; event handlers, property waiters and
            // IsEnabled are left as they are, unlike Clear.
            this.delayedCalls.Clear();
        }

        /// <summary>
        /// Called when [connect].
        /// </summary>
        private void OnConnect(object sender, SessionEventArgs e)
        {
        }

        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        private void OnDisconnect(object sender, EventArgs e)
        {
            // Disconnecting drops handlers and waiters and turns IsEnabled off, so calls made
            // after this are queued until the next DomLoaded. Calls already queued are kept.
            this.Clear();
        }

        /// <summary>
        /// Called when [domLoaded].
        /// </summary>
        private void OnDomLoaded(object sender, SessionEventArgs e)
        {
            // Nothing here replays the queued calls, so anything enqueued before the page loaded
            // stays in the queue after enabling.
            this.IsEnabled = true;
        }

        /// <summary>
        /// Called when [GoogleIdentityAuth].
        /// </summary>
        private bool AuthenticateGoogleIdentity()
        {
			return true;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is enabled.
        /// </summary>
        public bool IsEnabled
        {
            get;
            private set;
        }

        /// <summary>
        /// Called when [completed].
        /// </summary>
        public void Reset()
        {
            // Same effect as Refresh: only the delayed-call queue is emptied.
            this.Refresh();
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public void Clear()
        {
            // Handlers and waiters are removed before IsEnabled goes false, so after Clear no key
            // registered through Subscribe remains.
            this.eventHandlers.Clear();
            this.propertyWaiters.Clear();
            this.IsEnabled = false;
        }

        /// <summary>
        /// Calls the specified function in the client context.
        /// </summary>
        /// <param name="assuredFunctionName">The name of the function to call.</param>
        /// <param name="successFunctionName">The name of a function to be called if the called function returns successfully.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns>The value returned by the function, or null if the call was queued.</returns>
        public string CallFunction(string assuredFunctionName, string successFunctionName, params string[] parameters)
        {
            var returnVal = default(string);
            // While disabled the call is stored with its success function name and arguments, and
            // null is returned, so a null result can mean either queued or a null return from the
            // page.
            if (!this.IsEnabled)
            {
                this.delayedCalls.Enqueue(new CommandSession.QueuedCall(assuredFunctionName, successFunctionName, parameters));
                return null;
            }

            // The success function name is used only in the queued record; a direct call passes
            // just the function name and parameters to the owner.
            this.owner.CallJavascriptFunction(assuredFunctionName, out returnVal, parameters);
            return returnVal;
        }

        /// <summary>
        /// Waits untill given property is true or timeout is occurs.
        /// </summary>
        /// <param name="propertyName">The name of property to wait on true.</param>
        /// <param name="timeout">The timeout. If null than never timeouts.</param>
        /// <returns>True if property is true and false if timeout is occurs or property is false.</returns>
        public bool WaitForProperty(string propertyName, int timeout)
        {
            // No waiter is ever added to propertyWaiters in this class, so an unknown name gives
            // the default value and Wait is then called on it.
            SessionState2 propertyWaither = this.propertyWaiters.GetOrDefault(propertyName);
            return propertyWaither.Wait(timeout);
        }
 
        /// <summary>
        /// Sets the handler for the callback.
        /// </summary>
        public void Subscribe(string key, Func<ReportSection, bool> handler)
        {
            // Indexer assignment replaces any handler already stored under the same key rather
            // than adding a second one.
            this.eventHandlers[key] = handler;
        }

        /// <param name="url">The URL to show in dialog.</param>
        public void Unsubscribe(string url)
        {
        }

        /// <param name="url">The URL to shov in dialog.</param>
        /// <param name="timeout">The timeout in miliseconds, if null, the dialog does not timeout automaticaly.</param>
        public void Send(string url, int? timeout = null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandSession"/> class.
        /// </summary>
        public CommandSession()
        {
            this.eventHandlers = new Dictionary<string, Func<ReportSection, bool>>();
            this.propertyWaiters = new Dictionary<string, SessionState2>();
            // All three collections are created here and never reassigned; Bind must run before
            // CallFunction on an enabled session, since owner stays null until then.
            this.delayedCalls = new Queue<CommandSession.QueuedCall>();
        }
        
        /// <summary>
        /// The delayed call.
        /// </summary>
        private class QueuedCall
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="CommandSession.QueuedCall"/> class.
            /// </summary>
            /// <param name="assuredFunctionName">The name of the assured function.</param>
            /// <param name="successFunctionName">The name of the success function.</param>
            /// <param name="parameters">The parameters.</param>
            public QueuedCall(string assuredFunctionName, string successFunctionName, string[] parameters)
            {
                // Only stores the values; the parameters array is kept as the same reference, so
                // later changes by the caller show through.
                this.Name = assuredFunctionName;
                this.Target = successFunctionName;
                this.Arguments = parameters;
            }

            /// <summary>
            /// Gets the name of the assured function.
            /// </summary>
            public string Name
            {
                get;
                private set;
            }

            /// <summary>
            /// Gets the name of the success function.
            /// </summary>
            public string Target
            {
                get;
                private set;
            }

            /// <summary>
            /// Gets the parameters.
            /// </summary>
            public string[] Arguments
            {
                get;
                private set;
            }
        }
    }
}
