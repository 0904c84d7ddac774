namespace NamedItems
{
    /// <summary>
    /// A stored node that a name identifies; the properties (Filters.PropertyBase) are such nodes.
    /// </summary>
    internal abstract class NamedNode
    {
    }
}
