using Garnevo.Utilities.XmlSerialization;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
internal class SchemaStoreDocument : SchemaStoreBase
{
    public SchemaStoreDocument()
    {
    }

    // Book.LoadBookPages finds the stored values of a page by its number, which a BookPage
    // stores under the name its PageNumberProperty asks for (DataSchemaBase.GetProperty).
    public int PageNumber
    {
        get
        {
            string text;
            int number;
            return TryGetValue(___codefort.StringDecoder.Decode("") + "PageNumberProperty", out text) && int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number) ? number : 0;
        }
    }
}
