using SchemaStoreModel;

namespace Garnevo.Publisher2.Data.Tools
{
    /// <summary>
    /// A schema node's store, which keeps its values under descriptor names (NodeDescriptorType);
    /// TDescriptor is the node type descriptor of the nodes it stores.
    /// </summary>
    internal class NodeObjectStore<TDescriptor> : SchemaStoreNode
    {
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
