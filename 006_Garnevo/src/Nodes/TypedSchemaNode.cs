/*
 * Declares a schema-store tree node serialized with a "Type" field. When a property is added, it
 * stores the full name of the Book type in NodeType and then runs the base handling.
 */
using System;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Utilities.XmlSerialization;
using SchemaStoreModel;
using Visitors;
namespace Nodes
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore", TypeFieldName = "Type", NodeDescriptorType = typeof(Descriptors.NodeDescriptor))]
    class TypedSchemaNode : SchemaStoreNode
    {
        #region Constructors

        public TypedSchemaNode()
        {
        }

        #endregion Constructors

        #region Properties
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Type")]
        public string NodeType { get; protected set; }
        #endregion

        public override void OnPropertyAdded(TreeNodeBase node)
        {
            // Outside derived classes, NodeType is set only here, so it stays null until a
            // property is added.
            this.NodeType = this.GetNodeType().FullName;
            base.OnPropertyAdded(node);
        }

        public Type GetNodeType()
        {
            return typeof(Garnevo.Publisher2.Data.Model.Schemas.Types.Book);
        }
    }

}
