using System;
using RequestLogEvents;

namespace Collections6
{
    /// <summary>
    /// The program's request log as the log window follows it (LogViewModel): each logged request
    /// entry is announced here.
    /// </summary>
    internal static class ChildLogFactory
    {
        public static event EventHandler<RequestLogEventArgs> LogItemAdded;
    }
}
