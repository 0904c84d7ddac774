/*
 * Empty connector state: IsEmpty is true, and Apply and Revert leave the connector unchanged.
 */
using Connectors2;
using ConnectorBase;

namespace NullConnectors
{
    internal class NullConnector : ConnectorState
    {
        public override bool IsEmpty
        {
            get { return true; }
        }

        public override void Apply(Connector connector)
        {
        }

        public override void Revert(Connector connector)
        {
        }
    }
}
