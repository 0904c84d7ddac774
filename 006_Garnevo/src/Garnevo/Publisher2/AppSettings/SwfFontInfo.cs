using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Fonts.Metadata
{
    /// <summary>
    /// A font as the publications use it: face name, size and style. Two infos with the same
    /// values are the same font, so a recent-fonts list holds each font once.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "FontInfo")]
    public class SwfFontInfo
    {
        public SwfFontInfo()
        {
        }

        public SwfFontInfo(string name, decimal size, bool isBold, bool isItalic)
        {
            Name = name;
            Size = size;
            IsBold = isBold;
            IsItalic = isItalic;
        }

        [SerializeNodeField(NodeFieldName = "Name")]
        public string Name { get; set; }

        [SerializeNodeField(NodeFieldName = "Size")]
        public decimal Size { get; set; }

        [SerializeNodeField(NodeFieldName = "IsBold")]
        public bool IsBold { get; set; }

        [SerializeNodeField(NodeFieldName = "IsItalic")]
        public bool IsItalic { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as SwfFontInfo;
            return other != null && other.Name == Name && other.Size == Size && other.IsBold == IsBold && other.IsItalic == IsItalic;
        }

        public override int GetHashCode()
        {
            return (Name ?? string.Empty).GetHashCode() ^ Size.GetHashCode() ^ (IsBold ? 1 : 0) ^ (IsItalic ? 2 : 0);
        }
    }
}
