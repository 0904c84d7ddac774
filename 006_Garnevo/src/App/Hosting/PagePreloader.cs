namespace App.Data
{
    /// <summary>
    /// The style value a data schema node hands out (DataSchemaNode.GetStyleValue), kept by
    /// WindowHost2.
    /// </summary>
    class PagePreloader
    {
    }
}
