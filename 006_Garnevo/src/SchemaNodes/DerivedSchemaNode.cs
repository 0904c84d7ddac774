/*
 * A TypedSchemaNode subclass serialized under the "SchemaStore" tree node name, keeping its
 * inherited behaviour.
 */
using Garnevo.Utilities.XmlSerialization;
using Nodes;
namespace SchemaNodes
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
    class DerivedSchemaNode : TypedSchemaNode
    {
        #region Constructors

        public DerivedSchemaNode()
        {
        }

        #endregion Constructors
    }

}
