/*
 * Holds one highlight entry that the reflection-based XML serializer maps to a "HighlightInfo"
 * node with "ClassName" and "KeepOnChildren" fields. It also has a StructureChanged event whose
 * subscribers can all be cleared in one call. Both properties have private setters, so outside
 * code can only read them.
 */
using Garnevo.Utilities.XmlSerialization;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;

namespace Highlighting
{
    using System.Runtime.CompilerServices;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "HighlightInfo")]
    class HighlightInfo
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ClassName")]
        public string ClassName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return className; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { className = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "KeepOnChildren")]
        public bool KeepOnChildren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return keepOnChildren; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { keepOnChildren = value; }
        }

        string className = null;

        /// <summary>
        /// Until a value is set, KeepOnChildren reads as true.
        /// </summary>
        bool keepOnChildren = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsKeepOnChildren()
        {
            // Reads the same backing field as the KeepOnChildren getter, so both always agree.
            return keepOnChildren;
        }

        // Structure changes a data schema node passes on, and the reset of its store that drops
        // those listeners (DataSchemaNode).
        public event System.EventHandler<Publishing.Events.PageEventArgs> StructureChanged;

        public void ResetListeners()
        {
            // Assigning null detaches every handler added so far; later subscriptions still attach
            // normally.
            this.StructureChanged = null;
        }
    }
}
