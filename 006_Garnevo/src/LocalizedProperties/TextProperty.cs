using System;
using Configuration.Nodes;
using Garnevo.Utilities.XmlSerialization;

namespace Configuration.TextProperties
{
    /// <summary>
    /// A setting holding a text.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
    internal class TextProperty : NodeProperty<string>
    {
        public TextProperty(string name) : base(name)
        {
        }

        /// <summary>
        /// Use with caution, this constructor is only for serialization.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public TextProperty()
        {
        }
    }
}
