using System;

namespace ItemEvents
{
    /// <summary>
    /// Event data for the cancelled item of an async operation.
    /// </summary>
    public class ItemChangedEventArgs : EventArgs
    {
    }
}
