/*
 * Serializable quota root node, built from web quota info, holding a single Books item computed
 * from the publications quota information.
 */
using System.Diagnostics.CodeAnalysis;
using QuotaItems;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Quotas
{
    [SerializeTreeNode(TreeNodeName = "Quota")]
    internal class Quota2
    {
        /// <summary>
        /// Written as a child node under the alternate name Books.
        /// </summary>
        [SerializeChildTreeNode(AlternateTreeNodeName = "Books")]
        public QuotaItem Books { get; private set; }
        [System.ObsoleteAttribute("Serialization purpose only!", true)]
        public Quota2() { }

        public Quota2(Garnevo.Utilities.WebRefs.Publ.QuotaInfo quotaInfo)
        {
            Books = new QuotaItem(quotaInfo.publicationsQuotaInformation);
        }
    }
}
