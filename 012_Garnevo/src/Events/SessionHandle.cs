/*
 * Pairs a trace source with any state object, both fixed at construction.
 */
using System.Diagnostics;

namespace Events
{
    public class SessionHandle
    {
        public readonly TraceSource owner;
        public readonly object state;
        public SessionHandle(TraceSource source, object value)
        {
            owner = source;
            state = value;
        }
    }
}
