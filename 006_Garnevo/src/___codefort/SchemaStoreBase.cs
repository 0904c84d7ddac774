using System.Collections.Generic;
using System.Linq;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    /// <summary>
    /// The saved form of a data schema: one entry per property, its name and its value as text.
    /// Saved and loaded through the XML serializer.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
    internal class SchemaStoreBase
    {
        private List<Entry> entries = new List<Entry>();

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<Entry>))]
        public IEnumerable<Entry> Entries
        {
            get { return entries; }
            protected set { entries = value != null ? value.ToList() : new List<Entry>(); }
        }

        public bool TryGetValue(string name, out string value)
        {
            Entry entry = entries.FirstOrDefault(candidate => candidate.Name == name);
            value = entry != null ? entry.Value : null;
            return entry != null;
        }

        public void SetValue(string name, string value)
        {
            Entry entry = entries.FirstOrDefault(candidate => candidate.Name == name);
            if (entry == null)
            {
                entry = new Entry { Name = name };
                entries.Add(entry);
            }
            entry.Value = value;
        }

        /// <summary>
        /// A new empty store of the same kind, for a schema made from this one (such as a page of
        /// a book).
        /// </summary>
        public SchemaStoreBase CreateNode()
        {
            return (SchemaStoreBase)System.Activator.CreateInstance(GetType());
        }

        // CreateNode under the name LinkContentItem calls it by.
        public SchemaStoreBase __n3ca962cbdea5dc2d95728c75()
        {
            return CreateNode();
        }

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
        internal class Entry
        {
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
            public string Name { get; set; }

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Value")]
            public string Value { get; set; }
        }
    }
}
