/*
 * Declares SchemaStore2, a TypedSchemaNode mapped to a "SchemaStore" tree node purely through
 * reflection-serialization attributes: a UriAction child list, one GoToActionBlank child, and the
 * PageID and Source fields. Its add and remove hooks are empty, so attaching or detaching nodes
 * has no side effect here.
 */
using Garnevo.Utilities.XmlSerialization;
using System.Collections.Generic;
using BlankActions;
using EditorRoles;
using Nodes;
using Numbering;
using StringConverter = TypeConverters2.StringValueConverter;
using UriActions;
using Visitors;

namespace SchemaStores2
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName="SchemaStore")]
    class SchemaStore2 
        : TypedSchemaNode
    {
        [ReflectionSerializationBase.SerializeChildTreeNodeList]
        public List<UriAction> ChildStores { get; private set; }
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public GoToActionBlank RootChild { get; private set; }
        /// <summary>
        /// PageID is written as its own tree node rather than as a plain field, and its value
        /// passes through the string converter.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="PageID", AsTreeNode = true, ConverterType = typeof(StringConverter))]
        public INumberedItem PageID { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Source")]
        public EditorRole Source { get; private set; }

        public override void OnPropertyAdded(TreeNodeBase node) 
        {
        }

        public override void OnPropertyRemoved(TreeNodeBase node)
        {
        }

        public SchemaStore2()
        {
        }
    }
}
