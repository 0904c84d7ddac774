using System;

namespace PageFlags
{
    /// <summary>
    /// Raised when the flags of a page change.
    /// </summary>
    internal class PageFlagsEventArgs : EventArgs
    {
    }
}
