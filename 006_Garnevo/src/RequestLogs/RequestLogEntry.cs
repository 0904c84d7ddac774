/*
 * A log record holding a method name, its creation time as local time, and an identifier.
 */
using System;

namespace RequestLogs
{
    public class RequestLogEntry
    {
        private DateTime time;
        private String method;
        private Guid id;

        public RequestLogEntry(String method, Guid? id = null)
        {
            this.time = DateTime.Now;
            this.method = method;

            // A null id, including an omitted argument, gets a fresh Guid, so every entry has one.
            this.id = id ?? Guid.NewGuid();
        }

        public DateTime Time { get { return time; } private set { time = value; } }

        public String Method { get { return method; } private set { method = value; } }

        public Guid Id { get { return id; } private set { id = value; } }
    }
}
