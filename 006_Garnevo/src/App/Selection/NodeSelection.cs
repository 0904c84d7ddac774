/*
 * Node event arguments about a selection: the parent TocItem goes to the base constructor, and
 * read-only members hold the selected items, their parents and their positions as indexes.
 */
using System.Collections.Generic;
using App.Events;
using TableOfContents;
namespace App.Selection {
    internal partial class NodeSelection
        : NodeEventArgs {
internal NodeSelection(global::TableOfContents.TocItem parent) : base(parent) { }

#region Instance current
public readonly IEnumerable<TocItem> Current;
#endregion

#region Instance parents
public readonly IEnumerable<TocItem> Parents;
#endregion

#region Instance currentIndexes
public readonly IEnumerable<int> CurrentIndexes;
#endregion

#region Instance currentIndex
public readonly int CurrentIndex;
#endregion


}
}
