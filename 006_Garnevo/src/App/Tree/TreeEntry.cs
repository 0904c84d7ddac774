/*
 * Base for named entries in a serialized tree. Each entry is written as an "Entry" node with a
 * Name field and a "Type" field. TreeNodeNamer translates the "Type" values to and from types, so
 * subclasses such as FileEntry can be told apart in the XML.
 */
using System;
using App.Serialization.Naming;
using Garnevo.Utilities.XmlSerialization;

namespace App.Tree
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Entry", TypeFieldName = "Type", NodeDescriptorType = typeof(TreeNodeNamer))]
    public class TreeEntry
    {
        private string name = null;

        private TreeEntry parent = null;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get;
            // The protected setter means only this class and its subclasses, such as FileEntry,
            // assign the name.
            protected set;
        }

        protected TreeEntry Parent
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string FormatName(bool extendedInfo)
        {
            return null;
        }

        private static string GetNameSuffix(bool extendedInfo)
        {
            return default(string);
        }

        // Added for SerializableTreeNodes.TreeNode, which is named when it is made; the
        // parameterless constructor stays for the serializer.
        public TreeEntry()
        {
        }

        /// <summary>
        /// Sets Name through the property, so the value is the one the serializer writes as the
        /// Name field.
        /// </summary>
        public TreeEntry(string name)
        {
            Name = name;
        }
    }
}
