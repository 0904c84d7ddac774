using System.Collections.Generic;
using SchemaStoreModel;

namespace Garnevo.Publisher2.Data.Tools
{
    /// <summary>
    /// A schema node's store that keeps its values under descriptor names (NodeDescriptorType);
    /// TDescriptor is the node type descriptor of the nodes it stores.
    /// </summary>
    internal class NodeObjectStore<TDescriptor> : SchemaStoreNode
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// The value stored under the descriptor; null when none is.
        /// </summary>
        public object this[string descriptor]
        {
            get
            {
                object value;
                return values.TryGetValue(descriptor, out value) ? value : null;
            }
            set { values[descriptor] = value; }
        }
    }

    /// <summary>
    /// The names a schema element's values are stored under.
    /// </summary>
    internal static class NodeDescriptorType
    {
        public const string DataSchemaLayoutIDdescriptor = "LayoutID";
        public const string DataSchemaLayerIDdescriptor = "LayerID";
        public const string DataSchemaXdescriptor = "X";
        public const string DataSchemaYdescriptor = "Y";
        public const string DataSchemaWidthdescriptor = "Width";
        public const string DataSchemaHeightdescriptor = "Height";
        public const string DataSchemaIsFreezeddescriptor = "IsFreezed";
        public const string DataSchemaAngledescriptor = "Angle";
        public const string DataSchemaZIndescriptor = "ZIndex";
        public const string DataSchemaContaineridDescriptor = "ContainerId";
    }
}
