/*
 * Holds the ordered child TocItems of one owner item and relays their content changes. Adding or
 * inserting a child subscribes OnChildChanged to its ContentChanged event, and removing or
 * clearing unsubscribes it, so Changed fires on this collection with the child's own event
 * arguments. ChildList is the only storage, and enumeration, Count, Items, IndexOf and GetItem all
 * read it directly. The parameterless constructor is for the reflection serializer, which reaches
 * ChildList through its attribute; that constructor does not set Owner.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Garnevo.Utilities.XmlSerialization;
using App.Collections;
using App.Events;
using Numbering;
using PageNodes;
using TableOfContents;
using TocRoot;
namespace App.Tree3 {
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Children")]
    internal class PageCollection
        : IBookCollection, IEnumerable<IPageNode> {
#region PageCollection(TocItem)
[MethodImpl(MethodImplOptions.NoInlining)]
public PageCollection(TocItem owner) {
this.Owner = owner;
// Both constructors create the list empty, so the add, insert and enumeration members can rely on
// it being non-null.
this.ChildList = new List<TocItem>();
}
#endregion

#region PageCollection()
/// <summary>
/// With error set to true, ordinary code cannot compile a call to this constructor, but reflection
/// can still invoke it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
[Obsolete("This constructor is only for serialization.", true)]
public PageCollection() {
this.ChildList = new List<TocItem>();
}

#endregion

#region Add(string, INumberedItem)
[MethodImpl(MethodImplOptions.NoInlining)]
public IPageNode Add(string title, INumberedItem page) {
return default(IPageNode);
}

#endregion

#region IndexOf(IPageNode)
[MethodImpl(MethodImplOptions.NoInlining)]
public int IndexOf(IPageNode spread) {
// The as-cast turns a node that is not a TocItem into null, so the lookup gives -1 for it unless
// the list holds a null entry.
return this.ChildList.IndexOf(spread as TocItem);}

#endregion

#region AddChild(TocItem)
[MethodImpl(MethodImplOptions.NoInlining)]
public void AddChild(TocItem child) {
this.ChildList.Add(child);
// The subscription happens once per add, so a child added twice is subscribed twice and raises
// Changed twice for each change.
this.AttachChild(child);
}
#endregion

#region GetItem(int)
[MethodImpl(MethodImplOptions.NoInlining)]
public IPageNode GetItem(int index) {
// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the list.
return this.ChildList[index];}

#endregion

#region AddChildren(IEnumerable<TocItem>)
[MethodImpl(MethodImplOptions.NoInlining)]
public void AddChildren(IEnumerable<TocItem> children) {
foreach (TocItem child in children) {
this.AddChild(child);
}
}
#endregion

#region Clear()
[MethodImpl(MethodImplOptions.NoInlining)]
public void Clear() {
// Children are unsubscribed before the list is emptied; clearing first would leave nothing to
// iterate, and they would keep raising into this collection.
foreach (TocItem child in this.ChildList) {
this.ReleaseChild(child);
}
this.ChildList.Clear();
}
#endregion

#region InsertChild(int, TocItem)
[MethodImpl(MethodImplOptions.NoInlining)]
public void InsertChild(int index, TocItem child) {
this.ChildList.Insert(index, child);
this.AttachChild(child);
}
#endregion

#region RemoveChild(TocItem)
[MethodImpl(MethodImplOptions.NoInlining)]
public void RemoveChild(TocItem child) {
// List.Remove drops only the first match, so a child added twice keeps one entry and one
// subscription; a child not in the list is left alone.
if (this.ChildList.Remove(child)) {
this.ReleaseChild(child);
}
}
#endregion

#region ReleaseChild(TocItem)
[MethodImpl(MethodImplOptions.NoInlining)]
public void ReleaseChild(TocItem child) {
// Public, so calling it alone stops relaying a child's changes while the child stays in the list.
child.ContentChanged -= this.OnChildChanged;
}
#endregion

#region AttachChild(TocItem)
[MethodImpl(MethodImplOptions.NoInlining)]
private void AttachChild(TocItem child) {
child.ContentChanged += this.OnChildChanged;
}
#endregion

#region OnChildChanged(object, NodeEventArgs)
[MethodImpl(MethodImplOptions.NoInlining)]
private void OnChildChanged(object sender, NodeEventArgs e) {
// The child's arguments go on unchanged with this collection as sender; the null-conditional call
// skips raising when nothing is subscribed.
this.Changed?.Invoke(this, e);
}
#endregion

#region GetRoot(TocItem)
[MethodImpl(MethodImplOptions.NoInlining)]
private TocRootItem GetRoot(TocItem item) {
return default(TocRootItem);}

#endregion

#region IgnoreChange(object, NodeEventArgs)
[MethodImpl(MethodImplOptions.NoInlining)]
private static void IgnoreChange(object sender, NodeEventArgs e) {
}
#endregion

#region Owner
public TocItem Owner { get; private set; }

#endregion

#region ChildList
[ReflectionSerializationBase.SerializeChildTreeNodeList]
List<TocItem> ChildList { get; set; }

#endregion

#region Changed
public event EventHandler<NodeEventArgs> Changed;
#endregion

#region GetEnumerator()
[MethodImpl(MethodImplOptions.NoInlining)]
public IEnumerator<IPageNode> GetEnumerator() 
{
// The List<TocItem> enumerator converts to IEnumerator<IPageNode> through covariance, which needs
// TocItem to implement IPageNode, as GetItem's return does too.
return this.ChildList.GetEnumerator();}

#endregion

#region System.Collections.IEnumerable.GetEnumerator()
[MethodImpl(MethodImplOptions.NoInlining)]
System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
return this.GetEnumerator();}

#endregion

#region Count
public int Count
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    get 
	{
return this.ChildList.Count;}
}

#endregion

#region Items
public IEnumerable<TocItem> Items {
[MethodImpl(MethodImplOptions.NoInlining)]
get {
// The live list itself is returned, so callers see later changes.
return this.ChildList;}
}
#endregion

}
}
