/*
 * Defines the abstract notice that concrete notices derive from, with shared fields mapped to XML
 * by the reflection serializer under a Notice tree node whose concrete type is read from the Type
 * field. Subclasses supply identity, suppress and target lists, priority, lifetime, removal time,
 * icon and assembly bytes. The base keeps the start date, day range, short texts and read flags.
 * In this base, CanShow, CanRemove and IsValid return true and SetValid does nothing.
 */
namespace Notifications
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Garnevo.Publisher2.WebNotices.Data;
    using Garnevo.Utilities.XmlSerialization;
    
    [DebuggerDisplay("{_DebuggerDisplayString}")]
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Notice", TypeFieldName = "Type", NodeDescriptorType = typeof(NodeDescriptors.NodeDescriptor))]
    internal abstract class NoticeBase
    {

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "StartDate")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Both events start with an empty delegate, so raising them needs no null check even when
        /// nothing has subscribed.
        /// </summary>
        public event EventHandler Expired = delegate { };

        public event EventHandler Changed = delegate { };

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "RemoveDateTime")]
        private DateTime? removeDateTime;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DaysStart")]
        public int? DaysStart { get; set; }
        
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DaysEnd")]
        public int? DaysEnd { get; set; }
        
        public virtual bool CanShow()
        {
            return true;
        }

        public virtual bool CanRemove()
        {
            return true;
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ShortTitle")]
        public string ShortTitle { get; set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ShortDescription")]
        public string ShortDescription { get; set; }

        /// <summary>
        /// Serialized alongside isRead, but only isRead has a public accessor.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsReadOnce")]
        private bool isReadOnce;
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsRead")]
        private bool isRead;

        public abstract string ID { get; }

        public abstract List<string> GetSuppressIds();

        public abstract List<string> GetTargetIds();

        public abstract int GetPriority();

        public abstract TimeSpan? GetLifetime();

        public abstract DateTime? GetRemovalTime();

        public abstract WebNoticeIcon Icon { get; }

        public abstract byte[] GetAssembly();

        public bool IsRead { get { return isRead; } set { isRead = value; } }

        public bool IsValid()
        {
            return true;
        }

        public void SetValid(bool value)
        {
            // Empty
        }

        /// <summary>
        /// Protected, so only derived notices, or the serializer through reflection, can create
        /// instances.
        /// </summary>
        protected NoticeBase()
        {
            // Empty
        }
    }
}
