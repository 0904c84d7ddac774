namespace Publishing.Caching
{
    /// <summary>
    /// Node type descriptor of the "DataSchema" nodes: a node's Type field holds the full name of
    /// its schema class.
    /// </summary>
    internal class DocumentLoader : Naming.TypeNameRegistry
    {
    }
}
