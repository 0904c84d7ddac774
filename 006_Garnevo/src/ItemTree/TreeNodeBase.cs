/*
 * Abstract base for tree nodes that carries a name, two display names and a parent link. Only Name
 * is marked for the reflection-based XML serializer, and ToString reports the name.
 */
namespace ItemTree
{
    using System;
    using Garnevo.Utilities.XmlSerialization;

    public abstract class TreeNodeBase
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name { get; protected set; }

        public string DisplayName { get; private set; }

        public string CurrentCultureDisplayName { get; private set; }

        public TreeNodeBase Parent { get; private set; }

        protected TreeNodeBase(string key, string name, string description, TreeNodeBase parent = null)
        {

        }

        /// <summary>
        /// Passing true to Obsolete makes any explicit call a compile error, so this parameterless
        /// constructor stays reachable only through reflection.
        /// </summary>
        [Obsolete("For serialization purposes only!", true)]
        protected TreeNodeBase()
        {

        }

        public override string ToString()
        {
            return this.Name.NullToEmpty();
        }
    }
}
