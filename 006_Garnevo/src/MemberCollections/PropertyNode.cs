namespace PropertyModels2
{
    /// <summary>
    /// A property node holding a value of T (a member of a list setting).
    /// </summary>
    internal class PropertyNode<T>
    {
    }
}
