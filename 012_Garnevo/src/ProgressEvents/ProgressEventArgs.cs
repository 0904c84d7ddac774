using System;

namespace ProgressEvents
{
    /// <summary>
    /// Event data for the progress of an async operation.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
    }
}
