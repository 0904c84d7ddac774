using System;

namespace SourceEventModels
{
    /// <summary>
    /// Raised when a data source has loaded, saved, changed or received data.
    /// </summary>
    public class DataEventArgs : EventArgs
    {
    }
}
