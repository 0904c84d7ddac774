/*
 * Serializes a text marker that records whether it joins word parts and whether it separates
 * lines. It is written under the TextItem node name, like XmlTextItem.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using App.Sharing;
using JetBrains.Annotations;
using Garnevo.Utilities.XmlSerialization;

namespace Garnevo.Publisher2.DAL.Xml.Text
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TextItem")]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    class XmlTextStuffItem : XmlTextItemBase
    {

        static DispatcherTimer __dt;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "JoinsWordParts")]
        public bool JoinsWordParts { get; set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SeparatesLines")]
        public bool SeparatesLines { get; set; }
    
        /// <summary>
        /// Runs once, before the type is first used, and sets up the timer shared by all instances.
        /// </summary>
        static XmlTextStuffItem()
        {
            // A DispatcherTimer created without arguments binds to the dispatcher of the thread
            // that first touches this type.
            __dt = new DispatcherTimer();
            __dt.Tick += (a, b) => {
            };

            // The interval is 0.146 seconds, and the timer is left stopped.
            __dt.Interval = TimeSpan.FromSeconds(.146D);
            __dt.Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlTextStuffItem()
        {

        }
    }
}
