/*
 * Declares two empty node types that bind the DataSchema and SchemaStore tree node names to their
 * base classes for reflection-based XML serialization.
 */
namespace ___codefort
{
    using Garnevo.Utilities.XmlSerialization;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
    internal partial class DataSchemaNode : DataSchemaBase
    {
    }

    [ReflectionSerializationBase.SerializeTreeNode(
        TreeNodeName = "SchemaStore"
    )]
    internal class SchemaStoreNode2 : SchemaStoreBase
    {
    }
}
