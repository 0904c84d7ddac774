using System;

namespace ErrorEvents
{
    /// <summary>
    /// Event data for the failure of an async operation.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
    }
}
