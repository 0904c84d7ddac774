namespace PublisherDataSchemas
{
    /// <summary>
    /// A node of the publisher's data schema (the style tree of a product button's defaults).
    /// </summary>
    internal class DataSchemaNode
    {
    }
}
