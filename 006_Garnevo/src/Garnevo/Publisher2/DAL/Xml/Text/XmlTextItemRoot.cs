/*
 * Top-level NativeTextItems node. Its Items list is serialized as child tree nodes, one per
 * XmlTextItemBase, so both derived item types can share the list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.DAL.Xml.Text
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "NativeTextItems")]
    class XmlTextItemRoot
    {
        [ReflectionSerializationBase.SerializeChildTreeNodeList]
        public List<XmlTextItemBase> Items { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlTextItemRoot()
        {
            
        }
    }
}
