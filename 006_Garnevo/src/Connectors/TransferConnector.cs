/*
 * Keeps a transfer-enabled flag and a source property name as connector state, and Apply copies
 * the flag onto a Connector.
 */
using Connectors;
using Connectors2;

namespace Connectors
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ConnectorState")]
    internal class TransferConnector : ConnectorBase.ConnectorState
    {
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName="TransferEnabled")]
        public bool TransferEnabled {
            get;
            private set;
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName="SourcePropName")]
        public string SourcePropName {
            get;
            private set;
        }

        public override bool IsEmpty {
            get => 
                false;
        }

        /// <summary>
        /// New instances start with transfer enabled; the private setters leave changes to this
        /// class or to reflection-based serialization.
        /// </summary>
        public TransferConnector() => 
            this.TransferEnabled = true;

        public override void Apply(Connector connector)
        {
            connector.TransferEnabled = this.TransferEnabled;
        }

        /// <summary>
        /// Revert leaves the connector unchanged, so the flag written by Apply stays in place.
        /// </summary>
        public override void Revert(Connector connector)
        {
        }

        /// <summary>
        /// Every other state, whatever its type or flag, counts as equal.
        /// </summary>
        public override bool IsEqualTo(ConnectorBase.ConnectorState other) => 
            true;
    }
}
