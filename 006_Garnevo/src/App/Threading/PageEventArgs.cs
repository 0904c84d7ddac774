namespace Publishing.Events
{
    using System;

    /// <summary>
    /// Data of a structure change that a schema node passes on to its parent.
    /// </summary>
    class PageEventArgs : EventArgs
    {
    }
}
