/*
 * Serializable text item with two flags for a text break: whether it joins word parts and whether
 * it separates lines. Each flag is written as its own node field.
 */
using TextItems;
using Garnevo.Utilities.XmlSerialization;

namespace TextBreaks
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TextItem")]
    class TextBreakOptions : TextItemBase2 {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "JoinsWordParts")]
        public bool JoinsWordParts
        {
            get {
                return joinsWordParts;
            }

            set {
                joinsWordParts = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SeparatesLines")]
        public bool SeparatesLines
        {
            get {
                return separatesLines;
            }

            set {
                separatesLines = value;
            }
        }

        /// <summary>
        /// Both flags start as false on a new instance, as bool fields do until set.
        /// </summary>
        private bool joinsWordParts;
        private bool separatesLines;
    }
}
