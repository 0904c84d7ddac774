namespace PublisherCatalog
{
    /// <summary>
    /// The catalog design an editor window is opened for (EditorWindow).
    /// </summary>
    internal class ItemCatalog
    {
    }
}
