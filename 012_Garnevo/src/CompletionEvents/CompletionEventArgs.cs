using System;

namespace CompletionEvents
{
    /// <summary>
    /// Event data for the end of an async operation.
    /// </summary>
    public class CompletionEventArgs : EventArgs
    {
    }
}
