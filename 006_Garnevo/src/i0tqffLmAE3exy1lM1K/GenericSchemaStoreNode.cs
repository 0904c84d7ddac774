namespace i0tqffLmAE3exy1lM1K
{
    using SchemaStoreNode = SchemaStoreModel.SchemaStoreNode;

    /// <summary>
    /// Generic schema store.
    /// </summary>
    /// <seealso cref="SchemaStoreModel.SchemaStoreNode" />
    internal class GenericSchemaStoreNode<T> : SchemaStoreNode
    {
    }
}
