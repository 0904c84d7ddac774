/*
 * Describes one positioned text run as properties tagged for reflection-based XML serialization
 * under the TextItem node name: its string, a right-to-left flag, an angle, per-letter spacing
 * values, a font hash and a bounding rectangle. The attribute on each property gives the field
 * name to write and says whether the value becomes a child tree node. Field names used in more
 * than one place are held in constants.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using App.Sharing;
using JetBrains.Annotations;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.DAL.Xml.Text
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TextItem")]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    class XmlTextItem : XmlTextItemBase
    {
        const string TEXT_FIELD_NAME = "Text";
        const string INTERVALS_FIELD_NAME = "Intervals";
        const string FONT_HASH_FIELD_NAME = "FontHash";
        const string POSITION_FIELD_NAME = "Position";

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = TEXT_FIELD_NAME, AsTreeNode = true)]
        public string Text { get; set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsRTL", AsTreeNode = true)]
        public bool IsRightToLeft { get; set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Angle")]
        public float Angle { get; set; }

        /// <summary>
        /// Written as its own tree node with the array as node content. Angle, FontHash and
        /// Position set neither flag.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = INTERVALS_FIELD_NAME, AsTreeNode = true, ValueAsNodeContent = true)]
        public ushort[] LetterIntervals { get; set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = FONT_HASH_FIELD_NAME)]
        public int FontHash { get; set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = POSITION_FIELD_NAME)]
        public RectangleF Position { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlTextItem()
        {
            
        }

        /// <summary>
        /// Marked by the serializer attribute to run once the node fields have been read, receiving
        /// the read values as a string-keyed dictionary.
        /// </summary>
        [ReflectionSerializationBase.OnNodeFieldsDeserialized]
        void OnNodeFieldsDeserialized(IDictionary<string, object> fieldValues)
        {
            
        }
    }
}
