using System;

namespace Hosting3
{
    /// <summary>
    /// Carries the error a hosted task failed with (IExecutableTask.Failed).
    /// </summary>
    public class ErrorArgs : EventArgs
    {
        public ErrorArgs(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; }
    }
}
