/*
 * Holds serializable substrate and text quality values for the normal and zoomed views, and
 * compares instances by value on top of the base node's equality. It is written under the same
 * tree node name, HtmlVersionSettings, as the HtmlVersionSettings class, with its Type field
 * resolved by the same mapper.
 */
using SubstrateQuality;
using System;

namespace SubstrateQuality
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "HtmlVersionSettings", TypeFieldName = "Type", NodeDescriptorType=typeof(TypeNaming2.TypeNameMapper))]
    internal class SubstrateQualitySettings : HtmlSettings.HtmlSettingsNode
    {
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName="NormalSubstrateQuality")]
        public int NormalSubstrateQuality {
            get;
            set;
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName="NormalTextQuality")]
        public int NormalTextQuality {
            get;
            set;
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName="ZoomedSubstrateQuality")]
        public int ZoomedSubstrateQuality {
            get;
            set;
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName="ZoomedTextQuality")]
        public int ZoomedTextQuality {
            get;
            set;
        }

        /// <summary>
        /// Requires a non-null other, acceptance by the base class's Equals and equality of all
        /// four qualities; a single differing value, such as ZoomedTextQuality, makes it false.
        /// </summary>
        protected bool IsEquivalentTo(SubstrateQualitySettings other) => 
            other != null &&
            base.Equals(other) &&
            NormalSubstrateQuality == other.NormalSubstrateQuality &&
            NormalTextQuality == other.NormalTextQuality &&
            ZoomedSubstrateQuality == other.ZoomedSubstrateQuality &&
            ZoomedTextQuality == other.ZoomedTextQuality;

        /// <summary>
        /// The same reference short-circuits to true; any object of another type yields false.
        /// </summary>
        public override bool Equals(object obj) => 
            ReferenceEquals(this, obj) || (obj is SubstrateQualitySettings other && IsEquivalentTo(other));

        /// <summary>
        /// A constant 0 keeps equal instances hashing alike.
        /// </summary>
        public override int GetHashCode() => 
            0;
    }
}
