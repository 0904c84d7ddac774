/*
 * Event data carrying one RequestLogEntry, fixed at construction because its setter is private;
 * GetEntry returns that same instance.
 */
using System;

namespace RequestLogEvents
{
    public class RequestLogEventArgs : EventArgs
    {
        private RequestLogs.RequestLogEntry entry;

        public RequestLogEventArgs(RequestLogs.RequestLogEntry entry)
        {
            SetEntry(entry);
        }

        public RequestLogs.RequestLogEntry GetEntry() { return entry; }
        private void SetEntry(RequestLogs.RequestLogEntry value) { entry = value; }
    }
}
