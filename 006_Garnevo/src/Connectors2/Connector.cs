/*
 * Abstract base for connectors that move property values through Push, Pull and Complete and can
 * save and restore their settings as a ConnectorState. Attach applies a state if one is given,
 * marks the connector attached and then calls Initialize, which raises StateChanged only while
 * attached; Detach clears the flag so later Initialize calls stay silent. GetState delegates to
 * CreateNode, which subclasses override to snapshot themselves.
 */
using System;
using Arguments;
using ConnectorBase;
using Discovery;
using EventPayloads;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Resolution.TypeNames;

namespace Connectors2
{
    [SerializeTreeNode(TreeNodeName = "Connector", TypeFieldName = "Type", NodeDescriptorType = typeof(TypeNameResolver))]
    internal abstract class Connector
    {
        private bool _isAttached;

        #region abstract functions

        public abstract void Push(PropertyEventArgs args, ArgumentMerger merger);
        public abstract void Pull(PropertyEventArgs args, ArgumentMerger merger);

        public abstract void Complete(ArgumentMerger merger);

        #endregion

        [SerializeChildTreeNode(AlternateTreeNodeName = "ConnectionDiscovery")]
        public DiscoveryBase Discovery { get; protected set; } = null;

        /// <summary>
        /// Starts with an empty handler, so invoking it never meets a null list.
        /// </summary>
        public event EventHandler StateChanged = delegate { };

        public ConnectorState GetState()
        {
            return CreateNode();
        }

        public void Attach(ConnectorState state)
        {
            state?.Apply(this);
            _isAttached = true;
            Initialize();
        }

        public void Detach()
        {
            _isAttached = false;
        }

        protected Connector()
        {
        }

        #region private functions

        /// <summary>
        /// The base has no state to save, so GetState returns null unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual ConnectorState CreateNode()
        {
            return null;
        }

        protected void Initialize()
        {
            if (_isAttached)
                StateChanged?.Invoke(this, null);
        }

        #endregion

        // Whether the connector passes values on; a saved state sets it (Connectors.TransferConnector.Apply).
        public bool TransferEnabled { get; set; }
    }

}
