using BuildConfigurations;
using log4net;
using log4net.Config;
using Logging3;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ErrorReporting3
{
    /// <summary>
    /// The program's log sink: the entries that BufferedLogSink queues (exceptions, failures,
    /// messages, sessions) are written to the log that Publisher2.exe.config's log4net section
    /// sets up.
    /// </summary>
    internal class ExceptionReporter : BufferedLogSink
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ExceptionReporter));

        public ExceptionReporter(BuildConfiguration configuration)
            : base(configuration)
        {
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// The queue is written out when it holds this many entries.
        /// </summary>
        protected override uint GetMaxQueueSize()
        {
            return 50;
        }

        /// <summary>
        /// Exceptions and failures are written as errors, messages and sessions as information.
        /// </summary>
        protected override void ProcessEntry(LogEntry entry)
        {
            object category;
            if (entry.ExtendedProperties.TryGetValue("Category", out category) && (Equals(category, "Exception") || Equals(category, "Failure")))
                log.Error(entry.Message);
            else
                log.Info(entry.Message);
        }
    }
}
