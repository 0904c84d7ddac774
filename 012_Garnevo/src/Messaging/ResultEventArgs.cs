using System;

namespace Messaging
{
    /// <summary>
    /// Event data for the result of an async operation.
    /// </summary>
    public class ResultEventArgs : EventArgs
    {
    }
}
