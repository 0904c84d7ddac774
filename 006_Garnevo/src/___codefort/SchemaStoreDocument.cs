/*
 * Schema store serialized under the node name "SchemaStore", with only a constructor over
 * SchemaStoreBase.
 */
namespace ___codefort
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
    internal class SchemaStoreDocument : SchemaStoreBase
    {
        public SchemaStoreDocument()
            : base()
        {
        }
    }
}
