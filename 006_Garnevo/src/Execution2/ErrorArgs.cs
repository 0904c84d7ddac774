using System;

namespace Execution2
{
    /// <summary>
    /// Raised as a running task's progress or status changes (IExecutableTask.ProgressChanged).
    /// </summary>
    public class ErrorArgs : EventArgs
    {
    }
}
