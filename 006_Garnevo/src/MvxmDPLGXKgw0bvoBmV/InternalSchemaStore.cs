namespace MvxmDPLGXKgw0bvoBmV
{
    using Garnevo.Utilities.XmlSerialization;
    using SchemaStoreNode = SchemaStoreModel.SchemaStoreNode;

    /// <summary>
    /// Internal schema store.
    /// </summary>
    /// <seealso cref="SchemaStoreModel.SchemaStoreNode" />
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
    internal class InternalSchemaStore : SchemaStoreNode
    {
    }
}
