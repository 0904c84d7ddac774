using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    /// <summary>The root tag for all schema definitions in one file.</summary>
    [ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "SchemaStore")]
    class SchemaStoreNode2 : SchemaStoreBase2
    {
    }
}
