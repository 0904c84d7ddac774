namespace Logging3
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using BuildConfigurations;
    using SessionLogging;
    using Logging2;

    /// <summary>
    /// Base class for the logging system.
    /// </summary>
    public abstract class BufferedLogSink : ILogSink, IDisposable
    {
        /// <summary>
        /// The log entries waiting to be written.
        /// </summary>
        private readonly Queue<LogEntry> pendingEntries = new Queue<LogEntry>();

        /// <summary>
        /// The lock object used for synchronization.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Gets the maximum size of the queue.
        /// </summary>
        protected abstract uint GetMaxQueueSize();

        /// <summary>
        /// The settings used for logging.
        /// </summary>
        private BuildConfiguration settings;


        /// <summary>
        /// Gets the settings used for logging.
        /// </summary>
        public BuildConfiguration GetSettings()
        {
            return this.settings;
        }

        /// <summary>
        /// Sets the settings used for logging.
        /// </summary>
        /// <param name="settings">The settings.</param>
        private void SetSettings(BuildConfiguration settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Gets the log entries.
        /// </summary>
        public System.Collections.Generic.IEnumerable<LogEntry> GetEntries()
        {
            lock (syncRoot)
            {
                return this.pendingEntries.ToArray();
            }
        }

        /// <summary>
        /// Exception object pending to be handled in next Flush call.
        /// </summary>
        private System.Exception lastException;

        /// <summary>
        /// Gets the pending to be handled Exception last time.
        /// </summary>
        public System.Exception GetLastException()
        {
            return this.lastException;
        }


        /// <summary>
        /// Sets an pending exception pending to be handled in next Flush call.
        /// </summary>
        private void SetLastException(System.Exception exception)
        {
            this.lastException = exception;
        }

        /// <summary>
        /// Value to identify whether this singleton try to write log entries,
        /// but something got wrong there, so it could not work afterwards.
        /// </summary>
        private bool isBroken;

        /// <summary>
        /// Gets a value indicating whether this singleton try to write log entries,
        /// but something got wrong there, so it could not work afterwards.
        /// </summary>
        public bool IsBroken
        {
            get { return this.isBroken; }
            // The field is assigned only when the value actually changes, so setting the same flag
            // twice is a no-op.
            private set { if (this.isBroken == value) return; this.isBroken = value; }
        }

        /// <summary>
        /// Initializes a new instance of the BufferedLogSink class.
        /// </summary>
        protected BufferedLogSink(BuildConfiguration configuration = BuildConfiguration.Default)
        {
            this.SetSettings(configuration);
        }

        /// <summary>
        /// Flushes the messages on the queue.
        /// </summary>
        public void Flush()
        {
            lock (syncRoot)
            {
                // Entries go out in the order they were queued; the first that cannot be written
                // breaks the sink and is kept, with the rest, for later.
                while (!this.IsBroken && this.pendingEntries.Count > 0)
                {
                    try
                    {
                        this.ProcessEntry(this.pendingEntries.Peek());
                        this.pendingEntries.Dequeue();
                    }
                    catch (System.Exception exception)
                    {
                        this.IsBroken = true;
                        this.SetLastException(exception);
                    }
                }
                // A failure queued since the last flush is handed on once its entry is written.
                System.Exception pending = this.GetLastException();
                if (!this.IsBroken && pending != null)
                {
                    this.SetLastException(null);
                    this.OnException(pending);
                }
            }
        }

        /// <summary>
        /// Queues a session to be logged.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public void Write<T>(BuildConfiguration configuration = BuildConfiguration.Default) where T : SessionInfoBase
        {
            this.Write((T)Activator.CreateInstance(typeof(T), true), configuration);
        }

        /// <summary>
        /// Queues a session to be logged.
        /// </summary>
        /// <param name="sessionInfo">The object containing session info.</param>
        public void Write<T>(T sessionInfo, BuildConfiguration configuration = BuildConfiguration.Default) where T : SessionInfoBase
        {
            this.WriteEntry(configuration, "Session", new SessionLogState<T> { owner = this, sessionInfo = sessionInfo }.ApplySession);
        }

        /// <summary>
        /// Queues an exception to be logged.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public void WriteException(System.Exception exception, BuildConfiguration configuration = BuildConfiguration.Default)
        {
            this.WriteEntry(configuration, "Exception", new ExceptionLogState { owner = this, exception = exception }.ApplyException);
        }

        /// <summary>
        /// Queues an exception to be logged.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public void WriteFailure(System.Exception exception, BuildConfiguration configuration = BuildConfiguration.Default)
        {
            this.WriteEntry(configuration, "Failure", new ExceptionLogState { owner = this, exception = exception }.ApplyException);
            this.SetLastException(exception);
        }

        /// <summary>
        /// Queues a debug message to be logged.
        /// </summary>
        /// <param name="message">The debug message.</param>
        public void WriteMessage(string message, BuildConfiguration configuration = BuildConfiguration.Default)
        {
            this.WriteEntry(configuration, "Message", new MessageLogState { message = message }.ApplyMessage);
        }

        public void Dispose()
        {
            this.Flush();
        }

        /// <summary>
        /// Fills the properties.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="propsContainer">The props container.</param>
        protected virtual void AddExceptionProperties(System.Exception exception, IDictionary<string, object> propsContainer)
        {
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        protected virtual void OnException(System.Exception exception)
        {
        }

        /// <summary>
        /// Logs the entry.
        /// </summary>
        /// <param name="entry">The entry.</param>
        protected virtual void ProcessEntry(LogEntry entry)
        {
        }

        /// <summary>
        /// A wrapper around writing log entry, to add common actions.
        /// </summary>
        /// <param name="entryFiller">The action that fills the entry.</param>
        private void WriteEntry(BuildConfiguration configuration, string category, Action<LogEntry> entryFiller)
        {
            // Entries written for the debug build are kept only when the sink runs as that build.
            if (this.IsBroken || (configuration == BuildConfiguration.Debug && this.GetSettings() != BuildConfiguration.Debug))
            {
                return;
            }
            LogEntry entry = new LogEntry();
            entry.ExtendedProperties["Category"] = category;
            entryFiller(entry);
            bool full;
            lock (syncRoot)
            {
                this.pendingEntries.Enqueue(entry);
                full = this.pendingEntries.Count >= this.GetMaxQueueSize();
            }
            if (full)
            {
                this.Flush();
            }
        }

        /// <summary>
        /// Logs the session.
        /// </summary>
        /// <param name="entry">The entry.</param>
        private void ApplySessionInfo<T>(LogEntry entry) where T : SessionInfoBase
        {
        }

        /// <summary>
        /// Holds the state for writing a session entry.
        /// </summary>
        /// <typeparam name="T">Type of the given sessionInfo instance.</typeparam>
        private sealed class SessionLogState<T> where T : SessionInfoBase
        {
            /// <summary>
            /// The owning sink and the session are kept as fields because the filler delegate takes
            /// only the LogEntry, so anything else it needs has to travel with the state object.
            /// </summary>
            public BufferedLogSink owner;
            public T sessionInfo;

            /// <summary>
            /// Its signature matches Action&lt;LogEntry&gt;, so a bound ApplySession can be handed
            /// to WriteEntry as the entryFiller that fills in the entry.
            /// </summary>
            public void ApplySession(LogEntry entry) {
                this.sessionInfo.FormatEntry(entry, this.owner.GetSettings());
            }
        }
        /// <summary>
        /// Holds the state for writing an exception entry, in the same way SessionLogState does for
        /// sessions.
        /// </summary>
        private sealed class ExceptionLogState
        {
            /// <summary>
            /// The owner is kept so the filler can reach instance members of the sink that created
            /// the entry, such as the overridable exception hooks.
            /// </summary>
            public BufferedLogSink owner;
            public System.Exception exception;

            /// <summary>
            /// Its signature matches Action&lt;LogEntry&gt;, so it can be passed to WriteEntry as
            /// the entryFiller.
            /// </summary>
            public void ApplyException(LogEntry entry) {
                entry.Message = this.exception.ToString();
                this.owner.AddExceptionProperties(this.exception, entry.ExtendedProperties);
            }
        }

        /// <summary>
        /// Holds the state for writing a message entry.
        /// </summary>
        private sealed class MessageLogState
        {
            /// <summary>
            /// Unlike the session and exception state, no owner is kept here, because filling a
            /// message entry needs only the text itself.
            /// </summary>
            public string message;

            /// <summary>
            /// Its signature matches Action&lt;LogEntry&gt;, so it can be passed to WriteEntry as
            /// the entryFiller.
            /// </summary>
            public void ApplyMessage(LogEntry entry) {
                entry.Message = this.message;
            }
        }
    }
}

namespace SessionLogging
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using BuildConfigurations;
    using Logging2;

    /// <summary>
    /// Base class for session information to be logged.
    /// </summary>
    public abstract class SessionInfoBase
    {
        /// <summary>
        /// Tracks the session.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public void Track(BuildConfiguration configuration = BuildConfiguration.Default)
        {
        }

        /// <summary>
        /// Called when the session starts.
        /// </summary>
        protected virtual void OnSessionStart()
        {
        }

        /// <summary>
        /// Each concrete session type decides how its own data goes into the entry, and it is given
        /// the build configuration the write was made under.
        /// </summary>
        public abstract void FormatEntry(LogEntry entry, BuildConfiguration configuration);
        /// <summary>
        /// Derived classes choose which ILogSink their sessions are written to.
        /// </summary>
        protected abstract ILogSink CreateSource();
    }
}
