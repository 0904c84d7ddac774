/*
 * Holds one run of laid-out text as a serializable text item: the string, a right-to-left flag, an
 * angle, a ushort interval array, a font hash and a bounding rectangle. Each property only reads
 * or writes its private field. Each property's attribute gives the node name that the
 * reflection-based serializer writes it under, and some also set how the value is written.
 */
using TextItems;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities;
using System.Drawing;

namespace Layout2
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TextItem")]
    class TextRun : TextItemBase2 {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Text", AsTreeNode = true)]
        public string Text {
            get {
                return this.text;
            }

            set {
                this.text = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsRTL", AsTreeNode = true)]
        public bool IsRightToLeft {
            get {
                return this.isRightToLeft;
            }

            set {
                this.isRightToLeft = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Angle")]
        public float Angle {
            get {
                return this.angle;
            }

            set {
                this.angle = value;
            }
        }

        /// <summary>
        /// ValueAsNodeContent writes the array's values as the node's content. The getter returns
        /// the same array instance, so a caller that changes the array changes this run.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Intervals", AsTreeNode = true, ValueAsNodeContent = true)]
        public ushort[] Intervals
        {
            get {
                return this.intervals;
            }

            set {
                this.intervals = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FontHash")]
        public int FontHash {
            get {
                return this.fontHash;
            }

            set {
                this.fontHash = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Position")]
        public RectangleF Position {
            get {
                return this.position;
            }

            set {
                this.position = value;
            }
        }
        /// <summary>
        /// Has no serialization attribute and only reads Position.Height, so a Position of (10, 20,
        /// 80, 14) gives 14.
        /// </summary>
        public float Height {
            get {
                return Position.Height;
            }
        }

        private string text;
        private bool isRightToLeft;
        private float angle;
        private ushort[] intervals;
        private int fontHash;
        private RectangleF position;
    }
}
