/*
 * Connector with its own TransferEnabled switch and a flag serialized as DoNotFallbackSourceProp;
 * its Push, Pull, Complete and PairProperties do nothing. Saving its state builds a StateConnector
 * that records TransferEnabled, which StateConnector.Apply later writes back when the state is
 * attached.
 */
using System.Collections.Generic;
using Arguments;
using ConfigModel;
using Connectors2;
using ConnectorBase;
using ConnectorStates;
using EventPayloads;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace TransferConnectors
{
    [SerializeTreeNode(TreeNodeName = "Connector")]
    internal class TransferConnector : Connector
    {
        [SerializeNodeField(NodeFieldName = "DoNotFallbackSourceProp")]
        public bool DoNotFallbackSource { get; private set; } = false;

        public bool TransferEnabled { get; set; }

        public string SourcePropName { get; set; }

        public TransferConnector()
        {
        }

        public override void Push(PropertyEventArgs args, ArgumentMerger merger)
        {
        }

        public override void Pull(PropertyEventArgs args, ArgumentMerger merger)
        {
        }

        public override void Complete(ArgumentMerger merger)
        {
        }

        public void PairProperties(IEnumerable<ConfigProperty> sourceProps, IEnumerable<ConfigProperty> targetProps)
        {
        }

        /// <summary>
        /// Revert on a fresh StateConnector copies this connector's TransferEnabled into the
        /// snapshot's MappingEnabled, so GetState returns a state matching the current flag.
        /// </summary>
        protected override ConnectorState CreateNode()
        {
            var state = new StateConnector();
            state.Revert(this);
            return state;
        }
    }
}
