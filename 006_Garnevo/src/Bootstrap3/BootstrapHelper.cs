namespace Bootstrap3
{
    /// <summary>
    /// The parent a node inspector gives for a binding (NodeInspection.INodeInspector.GetParent).
    /// </summary>
    internal class BootstrapHelper
    {
    }
}
