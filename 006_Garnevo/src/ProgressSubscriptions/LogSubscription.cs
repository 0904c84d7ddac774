/*
 * Raises the request-log event twice with one shared entry, once when constructed and once when
 * disposed. A using block around a call therefore reports its start and end under the same entry
 * and Id.
 */
using System;

namespace ProgressSubscriptions
{
    public class LogSubscription : IDisposable
    {
        private readonly EventHandler<RequestLogEvents.RequestLogEventArgs> handler;
        private readonly RequestLogs.RequestLogEntry entry;

        public LogSubscription(EventHandler<RequestLogEvents.RequestLogEventArgs> handler, String method)
        {
            this.handler = handler;
            this.entry = new RequestLogs.RequestLogEntry(method);
            // With a null handler, both construction and disposal raise nothing.
            if (this.handler != null)
            {
                this.handler(this, new RequestLogEvents.RequestLogEventArgs(this.entry));
            }
        }

        public void Dispose()
        {
            if (this.handler != null)
            {
                this.handler(this, new RequestLogEvents.RequestLogEventArgs(this.entry));
            }
        }
    }
}
