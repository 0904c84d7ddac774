/*
 * Collects RootInfo entries as the children of a "rootSchema" tree node and looks up a type name
 * by root name. The constructor starts the list empty, and AddRoot appends to it in order.
 */
using System.Collections.Generic;
using System.Linq;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.Data.SwfDom
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "rootSchema")]
    internal class SchemaRootsInfo
    
    {
        
        private List<RootInfo> roots;
           

        /// <summary>
        /// Private, yet marked so the reflection-based serializer writes each entry as a child tree
        /// node.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNodeList]
        private List<RootInfo> Roots
         
        {
            get
            { 
                return roots;
            }
            set
            {
                roots = value;
            }
        }

        // Constructors
        //-------------------------------------------------------------------------

        public SchemaRootsInfo()
        {
            Roots = new List<RootInfo>();
        }

        // Methods
        //-------------------------------------------------------------------------

        public string GetTypeName(string rootName)
        {
            // The name match is exact and case-sensitive. With duplicate names the earliest added
            // entry wins, and no match returns null.
            var rootInfo = (from root in Roots where (root.Name == rootName) select root).FirstOrDefault();
            return ((rootInfo != null) ? rootInfo.TypeName : null);
        }

        public void AddRoot(RootInfo rootInfo)
        {
            // Appends as given, so a second entry with the same name cannot be reached through
            // GetTypeName.
            Roots.Add(rootInfo);
        }

    }
}
