namespace TemplateLocales
{
    /// <summary>
    /// The locale data of a template item (its "LocaleData" child node): the language code and
    /// the font the language's texts use, null for the template's default font.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LocaleData")]
    internal class LocaleStore
    {
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LocaleCode")]
        public string LocaleCode { get; set; }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FontName")]
        public string FontName { get; set; }

        public void RestoreDefaultFont()
        {
            FontName = null;
        }
    }
}
