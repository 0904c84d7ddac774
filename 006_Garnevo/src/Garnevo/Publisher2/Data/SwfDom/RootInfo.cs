/*
 * Describes one schema root as a "root" tree node that pairs a root name with a type name,
 * serialized as the fields "name" and "type". Code builds instances through the two-argument
 * constructor, while the serializer uses the parameterless one.
 */
using System;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.Data.SwfDom
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "root")]
    public class RootInfo

    {
      
        private string name;
     
        private string typeName;

      
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "name")]
        internal string Name
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }

       
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "type")]
        internal string TypeName
        {
            get
            {
                return typeName;
            }
            private set
            {
                typeName = value;
            }
        }

        /// <summary>
        /// The error flag on Obsolete makes any direct call in code fail to compile, leaving this
        /// constructor to the serializer.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public RootInfo() { }

        public RootInfo(string name, string typeName)
        {
            // Only "publication" in any casing is lowercased, so "Publication" becomes
            // "publication" while "Chapter" is kept as given; a null name throws on ToLower.
            Name = ((name.ToLower() == "publication") ? name.ToLower() : name);
            TypeName = typeName;
        }

    }
}
