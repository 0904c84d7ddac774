using System.Collections.ObjectModel;

namespace Collections
{
    /// <summary>
    /// An observable list of items (the source files of an SWF import).
    /// </summary>
    internal class RangeObservableCollection<T> : ObservableCollection<T>
    {
    }
}
