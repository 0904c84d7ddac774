// Stand-in for Enterprise Library Logging's LogEntry (the library is not served here): a log record
// with the members the program reads and fills.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogEntry
    {
        public LogEntry()
        {
            TimeStamp = DateTime.UtcNow;
            ExtendedProperties = new Dictionary<string, object>();
        }

        public string Message { get; set; }

        public DateTime TimeStamp { get; set; }

        public IDictionary<string, object> ExtendedProperties { get; set; }
    }
}
