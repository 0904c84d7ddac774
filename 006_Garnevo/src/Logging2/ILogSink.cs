/*
 * A disposable log sink over Enterprise Library log entries. It exposes its settings, its entries,
 * the last exception and a broken flag. It writes session info, exceptions, failures and messages.
 */
using System;
using System.Collections.Generic;
using BuildConfigurations;
using SessionLogging;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Logging2
{
    public interface ILogSink : IDisposable
    {
        BuildConfiguration GetSettings();

        IEnumerable<LogEntry> GetEntries();

        Exception GetLastException();

        bool IsBroken { get; }

        void Flush();

        /// <summary>
        /// Every write overload takes a BuildConfiguration that defaults to
        /// BuildConfiguration.Default. The first Write names only the session-info type, while the
        /// second passes an instance.
        /// </summary>
        void Write<T>(BuildConfiguration configuration = BuildConfiguration.Default) where T : SessionInfoBase;

        void Write<T>(T sessionInfo, BuildConfiguration configuration = BuildConfiguration.Default) where T : SessionInfoBase;

        void WriteException(Exception exception, BuildConfiguration configuration = BuildConfiguration.Default);

        void WriteFailure(Exception exception, BuildConfiguration configuration = BuildConfiguration.Default);

        void WriteMessage(string message, BuildConfiguration configuration = BuildConfiguration.Default);
    }
}
