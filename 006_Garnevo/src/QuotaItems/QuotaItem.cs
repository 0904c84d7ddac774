/*
 * Serializable snapshot of one quota, computed from web service quota information: the total, the
 * used amount as the sum of volume sizes, and the remainder available.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Garnevo.Utilities.WebRefs.Publ;
using Garnevo.Utilities.WebRefs;
using System.Linq;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace QuotaItems
{
    [SerializeTreeNode(TreeNodeName = "QuotaItem")]
    internal class QuotaItem
    {
        /// <summary>
        /// Exists for the serializer; Obsolete with error set to true makes direct calls in code
        /// fail to compile.
        /// </summary>
        [Obsolete("Serialization purposes only", true)]
        public QuotaItem() { }

        public QuotaItem(QuotaInformation quotaInformation)
        {
            Total = quotaInformation.Total;
            // For example, volumes of 30 and 20 with Total 100 give Used 50 and Available 50.
            Used = quotaInformation.VolumesSize.Sum(
                _ => _.VolumeSize);
            Available = Total - Used;
        }

        [SerializeNodeField(NodeFieldName = "Total")]
        public long Total { get; private set; }

        [SerializeNodeField(NodeFieldName = "Used")]
        public long Used { get; private set; }

        [SerializeNodeField(NodeFieldName = "Available")]
        public long Available { get; private set; }

        /// <summary>
        /// The cast to double avoids integer division; a Total of 0 yields NaN or infinity instead
        /// of an exception.
        /// </summary>
        public double UsageRatio() => ((double)Used) / (Total);
    }
}
