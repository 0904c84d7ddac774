/*
 * Declares a converter derived from ValueConverters4.ValueConverterBase that holds a sequence of
 * EnumMemberModels.EnumMemberNode children. Its attribute maps the class to a node named
 * "Converter", and the children are marked as a list of child nodes. Private helpers take a member
 * name or a member id and return a single node.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;

namespace TreeNodeConverters
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Converter")]
    class ChildNodeListConverter : ValueConverters4.ValueConverterBase
    {
        private System.Collections.Generic.IEnumerable<EnumMemberModels.EnumMemberNode> children;

        /// <summary>
        /// The attribute names List&lt;EnumMemberModels.EnumMemberNode&gt; as the actual type
        /// behind this interface-typed property, which by itself names no concrete collection.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(System.Collections.Generic.List<EnumMemberModels.EnumMemberNode>))]
        public System.Collections.Generic.IEnumerable<EnumMemberModels.EnumMemberNode> Children
        {
            get
            {
                return this.children;
            }
            // Only this class and derived classes can replace the whole sequence, and other code
            // can only read it.
            protected set
            {
                this.children = value;
            }
        }

        public override object Convert(object value)
        {
			return null;
        }

        public override object ConvertBack(object value)
        {
			return null;
        }

        private EnumMemberModels.EnumMemberNode FindByName(string memberName)
        {
			return null;
		}

        private EnumMemberModels.EnumMemberNode FindById(string memberId)
        {
			return null;
        }
    }
}
