using System;
using Configuration.Nodes;
using Garnevo.Utilities.XmlSerialization;

namespace Configuration.RangeProperties
{
    /// <summary>
    /// A setting whose value lies between a stored minimum and maximum; subclasses decide which
    /// new values they accept.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
    internal abstract class RangeProperty<T> : NodeProperty<T>
    {
        protected RangeProperty(string name) : base(name)
        {
        }

        [Obsolete("This constructor is only for serialization.", true)]
        protected RangeProperty()
        {
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MinValue")]
        public T MinValue { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MaxValue")]
        public T MaxValue { get; protected set; }

        protected abstract bool isNewValueValid(T value, T oldValue, T valueBeingSkipped);
    }
}
