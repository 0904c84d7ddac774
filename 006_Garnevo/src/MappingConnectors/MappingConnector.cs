/*
 * Connector whose Push, Pull and Complete do nothing; it carries only a serialized
 * TransferConditionValue string, and because it keeps the base CreateNode, GetState returns null
 * for it.
 */
using Arguments;
using Connectors2;
using EventPayloads;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace MappingConnectors
{
    [SerializeTreeNode(TreeNodeName = "Connector")]
    internal class MappingConnector : Connector
    {
        [SerializeNodeField(NodeFieldName = "TransferConditionValue")]
        public string TransferConditionValue { get; set; }

        public MappingConnector()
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
    }
}
