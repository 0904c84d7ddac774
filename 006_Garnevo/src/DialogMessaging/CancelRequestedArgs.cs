using System;

namespace DialogMessaging
{
    /// <summary>
    /// Raised when a task or dialog finishes or is asked to stop (IExecutableTask.Finished).
    /// </summary>
    public class CancelRequestedArgs : EventArgs
    {
    }
}
