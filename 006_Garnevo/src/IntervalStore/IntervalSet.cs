namespace IntervalStore
{
    /// <summary>
    /// A set of page number intervals (the custom page range of an import, a filter's rule intervals).
    /// </summary>
    internal class IntervalSet
    {
    }
}
