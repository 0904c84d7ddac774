/*
 * Snapshots and restores a transfer connector's on/off flag: Revert copies
 * TransferConnector.TransferEnabled into MappingEnabled, Apply writes it back, and IsEqualTo
 * compares two snapshots by that flag alone. A connector that is not a TransferConnector is left
 * untouched by both directions.
 */
using Connectors2;
using ConnectorBase;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using TransferConnectors;

namespace ConnectorStates
{
    [SerializeTreeNode(TreeNodeName = "ConnectorState")]
    internal class StateConnector : ConnectorState
    {
        /// <summary>
        /// Serialized as the MappingEnabled field; the private setter leaves Revert as the way code
        /// here changes it.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "MappingEnabled")]
        public bool MappingEnabled { get; private set; }

        public override bool IsEmpty
        {
            get { return false; }
        }

        public StateConnector()
        {
        }

        public override void Apply(Connector connector)
        {
            var transfer = connector as TransferConnector;
            if (transfer != null)
                transfer.TransferEnabled = MappingEnabled;
        }

        public override void Revert(Connector connector)
        {
            var transfer = connector as TransferConnector;
            if (transfer != null)
                MappingEnabled = transfer.TransferEnabled;
        }

        public override bool IsEqualTo(ConnectorState other)
        {
            var state = other as StateConnector;
            return state != null && state.MappingEnabled == MappingEnabled;
        }
    }
}
