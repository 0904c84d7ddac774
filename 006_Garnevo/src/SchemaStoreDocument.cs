using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;
using SchemaElements;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
internal class SchemaStoreDocument : SchemaStoreBase
{
    public SchemaStoreDocument()
    {
    }

    // The items on the page (BookPage.PageStore), saved and loaded with its values.
    [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<SchemaElement>))]
    public List<SchemaElement> Items { get; set; } = new List<SchemaElement>();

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
