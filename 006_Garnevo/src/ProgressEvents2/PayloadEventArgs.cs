/*
 * Event data that hands one IExecutableTask to handlers. The task is fixed by the constructor
 * through a private setter, so subscribers can read it but not replace it.
 */
using System;
using DialogOptions;

namespace ProgressEvents2
{
    internal class PayloadEventArgs
         : EventArgs
    {
        private IExecutableTask m_payload;

        public IExecutableTask Payload
        {
            get
            {
                return m_payload;
            }
            private set
            {
                m_payload = value;
            }
        }

        public PayloadEventArgs( IExecutableTask s )
        {
            Payload = s;
        }
    }
}
