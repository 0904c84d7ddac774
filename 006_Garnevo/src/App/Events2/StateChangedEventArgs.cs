/*
 * Event arguments that carry one Quota2 value, set once by the constructor through a private
 * setter and read back with GetValue.
 */
namespace App.Events2
{
    using System;

    using Quotas;

    internal class StateChangedEventArgs : EventArgs
    {
        private Quota2 notification;

        public StateChangedEventArgs(Quota2 notification)
        {
            this.SetValue(notification);
        }

        public Quota2 GetValue() => this.notification;
        private void SetValue(Quota2 value) => this.notification = value;
    }
}
