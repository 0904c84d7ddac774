using System.Collections.Generic;
using System.Collections.ObjectModel;
using Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract;

namespace EntryCollections
{
    /// <summary>
    /// The searchable entries of a category, a toolbox or a property grid, in display order.
    /// </summary>
    internal class EntryCollection : ObservableCollection<SearchableItemBase>
    {
        public EntryCollection()
        {
        }

        public EntryCollection(IEnumerable<SearchableItemBase> items)
            : base(items)
        {
        }
    }
}
