/*
 * Holds the thumbnail quality and a child PNG format node for HTML settings, read and written by
 * the tree serializer. TypeNameMapper resolves the "Type" field. Equality compares both the child
 * and the quality.
 */
using System;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using PngFormats;
using TypeNaming2;

namespace HtmlSettings
{
    [SerializeTreeNode(TreeNodeName = "HtmlVersionSettings", TypeFieldName = "Type", NodeDescriptorType = typeof(TypeNameMapper))]
    internal abstract class HtmlSettingsNode
    {
        public HtmlSettingsNode()
        {
        }

        [SerializeChildTreeNode()]
        public PngImageFormatInfo ChildNode
        {
            get
            {
                return this.childNode;
            }
            set
            {
                this.childNode = value;
            }
        }

        [SerializeNodeField(NodeFieldName = "ThumbnailQuality")]
        public int ThumbnailQuality
        {
            get
            {
                return this.thumbnailQuality;
            }
            set
            {
                this.thumbnailQuality = value;
            }
        }

        public bool MatchesNode(HtmlSettingsNode v)
        {
            // Both conditions must hold: the two ChildNode values are equal by object.Equals,
            // which also counts two null children as equal, and the ThumbnailQuality values are
            // the same.
            return ((v == null) ? this == null : object.Equals(this.ChildNode, v.ChildNode) && this.ThumbnailQuality.Equals(v.ThumbnailQuality));
        }

        private PngImageFormatInfo childNode;

        private int thumbnailQuality;

        public override bool Equals(object v)
        {
            // A non-HtmlSettingsNode argument becomes null through the as cast and takes the null
            // branch of MatchesNode.
            return this.MatchesNode(v as HtmlSettingsNode);
        }

        public override int GetHashCode()
        {
            // Only the child feeds the hash, so nodes that differ only in ThumbnailQuality share a
            // hash code; this still agrees with Equals.
            return this.childNode == null ? 0 : this.childNode.GetHashCode();
        }
    }
}
