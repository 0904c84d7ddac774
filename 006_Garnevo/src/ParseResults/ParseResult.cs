namespace ParseResults
{
    /// <summary>
    /// The children a node inspector gives for a binding (NodeInspection.INodeInspector.GetChildren).
    /// </summary>
    internal class ParseResult
    {
    }
}
