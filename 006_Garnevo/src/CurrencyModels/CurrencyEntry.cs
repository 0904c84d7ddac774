using Garnevo.Utilities.XmlSerialization;

namespace MvxmDPLGXKgw0bvoBmV
{
    /// <summary>
    /// One stored entry of the currency storage node (CurrencyModels.CurrencyCollection).
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "CurrencyEntry")]
    internal class CurrencyEntry
    {
    }
}
