/*
 * SchemaStoreRecord subclass serialized under the same "SchemaStore" node name as
 * SchemaStoreDocument.
 */
namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
    internal class SchemaStoreNode : SchemaStoreRecord
    {
        public SchemaStoreNode()
            : base()
        {
        }
    }
}
