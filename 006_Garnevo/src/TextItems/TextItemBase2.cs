/*
 * Empty abstract base for text items; its attribute adds a Type field name and a node descriptor
 * type to the TextItem node.
 */
using Garnevo.Utilities.XmlSerialization;
using DefaultTypeBinder = NodeDescriptors.NodeDescriptor;
using System;

namespace TextItems
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TextItem", TypeFieldName = "Type", NodeDescriptorType = typeof(DefaultTypeBinder))]
    abstract class TextItemBase2 {
    }
}
