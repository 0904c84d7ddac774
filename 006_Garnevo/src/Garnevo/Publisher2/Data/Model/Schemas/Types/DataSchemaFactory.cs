namespace ___codefort
{
    /// <summary>
    /// Makes data schemas (a book's pages) filled from a store.
    /// </summary>
    internal class DataSchemaFactory
    {
        public static T Create<T>(SchemaStoreBase store) where T : DataSchemaBase, new()
        {
            T schema = new T();
            schema.Reset(store);
            return schema;
        }
    }
}
