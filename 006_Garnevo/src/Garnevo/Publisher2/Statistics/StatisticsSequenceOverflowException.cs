using System;
using Garnevo.Publisher2.Licensing;
using UsageHistory = Garnevo.Statistics.Tracker.ApplicationUsage.UsageEventEntriesCollection;
using UsageHistoryEntry = Garnevo.Statistics.Tracker.ApplicationUsage.UsageEventEntry;
using UsageType = Garnevo.Statistics.Tracker.OutputTrackingFileType;
using UsageRepository = Garnevo.Statistics.Tracker.ApplicationUsageRepository;
using ___codefort;

namespace Garnevo.Publisher2.Statistics
{    
    class StatisticsSequenceOverflowException : ApplicationException, ITypedException
    {
        public string Type { get { return "lK^KVLKV\\LlZNJZQ\\ZpIZMYSPHzG\\ZOKVPQ"; } }
        public StatisticsSequenceOverflowException() : base() { }
    }
}
