/*
 * A Node that enumerates child Nodes, so a collection can hold further collections and form a tree
 * under one root. Subclasses must implement GetDirectChildName and can override the protected
 * prepareChildToAdd hook.
 */
using System.Collections.Generic;

abstract class NodeCollection : Node, IEnumerable<Node>
{
    protected NodeCollection(string name) : base(name)
    {
    }
    public abstract string GetDirectChildName(Node childItem);
    public IEnumerator<Node> GetEnumerator() => default(IEnumerator<Node>);
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => default(System.Collections.IEnumerator);
    public void AddChild(Node childItem) {}
    public void Insert(int position, Node item) {}
    public void Remove(Node childItem) {}
    public void RemoveAt(int position) {}
    internal void Clear() {}
    public int IndexOf(Node childItem) => default(int);
    public Node GetAt(int position) => default(Node);
    protected virtual void prepareChildToAdd(Node childItem) {}
    internal int Count
    {
        get
        {
            return default(int);
        }
    }
    /// <summary>
    /// readonly fixes which list object this field refers to after construction, not the contents
    /// of that list.
    /// </summary>
    readonly IList<Node> items;
}
