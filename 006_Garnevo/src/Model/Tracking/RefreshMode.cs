using System;

namespace Model.Tracking
{
    /// <summary>
    /// How an observable value refreshes: read the value again, and tell listeners even when it
    /// did not change.
    /// </summary>
    [Flags]
    internal enum RefreshMode
    {
        None = 0,
        Reread = 1,
        ForceNotify = 2
    }
}
