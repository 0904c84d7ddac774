using System.Collections.Generic;
using System.Linq;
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

        // A toolbox's entries, then its groups, then its actions (ContentServices.ProductEditorWindow).
        public EntryCollection(IEnumerable<ContentServices.ToolBoxEntry> entries, IEnumerable<ContentServices.ToolBoxGroup> groups, IEnumerable<ContentServices.ToolBoxAction> actions)
            : base(entries.Concat<SearchableItemBase>(groups).Concat(actions))
        {
        }
    }
}
