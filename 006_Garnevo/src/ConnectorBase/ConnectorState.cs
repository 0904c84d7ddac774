/*
 * Abstract serializable state that is applied to and reverted from a Connector. Subclasses supply
 * IsEmpty, Apply and Revert, while Name and a Type field resolved through the name resolver go
 * into the serialized tree node.
 */
using ConnectorBase;
using Garnevo.Utilities.XmlSerialization;
using Connectors2;
using System;

namespace ConnectorBase
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ConnectorState", TypeFieldName = "Type", NodeDescriptorType=typeof(Discovery.NameMapping.TypeNameResolver))]
    internal abstract class ConnectorState
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="Name")]
        public string Name {
            get;
            set;
        }

        public abstract bool IsEmpty {
            get;
        }

        public abstract void Apply(Connector connector);

        public abstract void Revert(Connector connector);

        /// <summary>
        /// By default any two states, of any type, are treated as equal.
        /// </summary>
        public virtual bool IsEqualTo(ConnectorState other) => 
            true;

        protected ConnectorState()
        {
        }
    }
}
