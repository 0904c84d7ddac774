/*
 * Node event arguments that pair the parent TocItem, forwarded to the base constructor, with three
 * read-only insertion flags.
 */
using App.Events;
namespace App.Flags {
    internal partial class Permissions3
        : NodeEventArgs {
internal Permissions3(global::TableOfContents.TocItem parent) : base(parent) { }

#region Instance insertAtIndex
public readonly bool InsertAtIndex;
#endregion

#region Instance insertAfter
public readonly bool InsertAfter;
#endregion

#region Instance createRow
public readonly bool CreateRow;
#endregion


}
}
