using System;

namespace ErrorMessaging
{
    /// <summary>
    /// The outcome of a check, with the message to show for it.
    /// </summary>
    public class CheckResultEventArgs : EventArgs
    {
        public CheckResultEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
