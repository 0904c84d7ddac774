namespace Bindings
{
    /// <summary>
    /// A node of the binding tree that a node inspector walks (NodeInspection.INodeInspector).
    /// </summary>
    internal class Binding2
    {
    }
}
