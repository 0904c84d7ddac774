/*
 * Holds serializable normal and zoomed quality values for HTML version settings and defines value
 * equality over them on top of the base node's equality.
 */
using HtmlVersions;
using Garnevo.Utilities.XmlSerialization;
using System;

namespace HtmlVersions
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "HtmlVersionSettings", TypeFieldName = "Type", NodeDescriptorType=typeof(TypeNaming2.TypeNameMapper))]
    internal class HtmlVersionSettings : HtmlSettings.HtmlSettingsNode
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="NormalQuality")]
        public int NormalQuality {
            get;
            set;
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName="ZoomedQuality")]
        public int ZoomedQuality {
            get;
            set;
        }

        /// <summary>
        /// Matches only when other is non-null, the base class's Equals accepts it, and both
        /// qualities agree; for example 80/95 against 80/90 fails on ZoomedQuality.
        /// </summary>
        protected bool IsEquivalentTo(HtmlVersionSettings other) => 
            other != null &&
            base.Equals(other) &&
            NormalQuality == other.NormalQuality &&
            ZoomedQuality == other.ZoomedQuality;

        public override bool Equals(object obj) => 
            ReferenceEquals(this, obj) || (obj is HtmlVersionSettings other && IsEquivalentTo(other));

        /// <summary>
        /// Every instance hashes to 0, so instances that compare equal always share a hash whatever
        /// their quality values.
        /// </summary>
        public override int GetHashCode() => 
            0;
    }
}
