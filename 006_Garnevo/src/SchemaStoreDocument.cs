using Garnevo.Utilities.XmlSerialization;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
internal class SchemaStoreDocument : SchemaStoreBase
{
    public SchemaStoreDocument()
    {
    }
}
