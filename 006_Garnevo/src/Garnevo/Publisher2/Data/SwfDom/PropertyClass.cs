/*
 * Describes a "Class" tree node for the reflection-based XML serialization. Its "type" field maps
 * to Type and its child nodes map to ClassMembers, declared with List<PropertyMember> as the list
 * type.
 */
using System;
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.Data.SwfDom
{
    [ReflectionSerializationBase.SerializeTreeNode( TreeNodeName = "Class" )]
    public class PropertyClass
    {
        [ReflectionSerializationBase.SerializeNodeField( NodeFieldName = "type" )]
        public String Type { get; private set; }

        [ReflectionSerializationBase.SerializeChildTreeNodeList( ActualListType = typeof( List<PropertyMember> ) )]
        public IEnumerable<PropertyMember> ClassMembers { get; private set; }

        public override String ToString()
        {
            // Returns Type unchanged, so an instance whose type was never set yields null.
            return Type;
        }
    }
}
