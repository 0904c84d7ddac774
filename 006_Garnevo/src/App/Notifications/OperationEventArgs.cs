/*
 * Event data wrapping one WeakEventSubscriber, stored once by the constructor and readable by
 * outside code only through GetPayload.
 */
using System;
using EventSubscriptions;

namespace App.Notifications
{
    internal class OperationEventArgs : System.EventArgs
    {

        private WeakEventSubscriber m_payload;

        public OperationEventArgs(WeakEventSubscriber payload)
        {
            this.SetPayload(payload);
        }

        public WeakEventSubscriber GetPayload()
        {
            return this.m_payload;
        }

        /// <summary>
        /// Private, so only code in this class can replace the payload after construction.
        /// </summary>
        private void SetPayload(WeakEventSubscriber value)
        {
            this.m_payload = value;
        }
    }
}
