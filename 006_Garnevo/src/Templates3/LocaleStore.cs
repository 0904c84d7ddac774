namespace ODIBdwKwb1PDxt2Ks7B
{
    /// <summary>
    /// The locale data of a template item (its "LocaleData" child node).
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LocaleData")]
    internal class LocaleStore
    {
    }
}
