using System;

namespace ResponseEvents
{
    /// <summary>
    /// A response raised through IUriResolver.CustomHandler.
    /// </summary>
    public class ResponseEventArgs : EventArgs
    {
    }
}
