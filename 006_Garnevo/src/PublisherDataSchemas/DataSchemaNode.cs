namespace PublisherDataSchemas
{
    /// <summary>
    /// A node of the publisher's data schema (the style tree of a product button's defaults).
    /// </summary>
    internal class DataSchemaNode
    {
        // The global style node's style definition file and its files (Discovery.Styles.StyleDiscoveryNode).
        public string StyleDefinitionPath { get; set; }

        public System.Collections.Generic.IEnumerable<App.Threading.DataSchemaNode> Files { get; set; }
    }
}
