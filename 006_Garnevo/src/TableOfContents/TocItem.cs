using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using App.Collections;
using App.Events;
using App.Tree3;
using StringConverter = TypeConverters2.StringValueConverter;
using Garnevo.Utilities.XmlSerialization;
using Numbering;
using PageNavigation4;
using PageNodes;

namespace TableOfContents {
    /// <summary>
    /// Base TOC info.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TocItem")]
    internal class TocItem : IPageNode {
        #region Events

        /// <summary>
        /// Raised when the item or one of its descendants changes.
        /// </summary>
        public event EventHandler<NodeEventArgs> ContentChanged = delegate { };

        #endregion

        #region Fields
        // Page physical number.
        private PageSelection mPagePhysicalNumber;
        // Page.
        private INumberedItem mPage;
        // Is the TOC item broken (i.e. should be deleted on export)?
        private bool mIsBroken = true;
        #endregion

        #region Properties
        /// <summary>
        /// ID.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ID")]
        public int ID { get; protected set; }

        /// <summary>
        /// Title.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Title")]
        public string Title { get; set; }

        /// <summary>
        /// Returns the identifier of the item.
        /// </summary>
        public int GetIdentifier() {
            // The ID is the item's own key; GetNullableKey returns the parent's ID instead, so the
            // two differ for every attached child.
            return ID;
        }

        /// <summary>
        /// Page physical number.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PagePhysicalNumber", ConverterType = typeof(StringConverter))]
        public PageSelection PageNumber {
            get {
                return mPagePhysicalNumber;
            }
            set {
                mPagePhysicalNumber = value;
            }
        }

        /// <summary>
        /// Page.
        /// </summary>
        public INumberedItem Page {
            get {
                return mPage;
            }
            set {
                mPage = value;
            }
        }

        /// <summary>
        /// Is the TOC item broken?
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsBroken")]
        public bool IsBroken {
            get {
                return mIsBroken;
            }
            set {
                mIsBroken = value;
            }
        }

        /// <summary>
        /// Returns the parent's ID, or null for a top-level item.
        /// </summary>
        public int? GetNullableKey() => Parent?.ID;

        /// <summary>
        /// Children.
        /// </summary>
        public IBookCollection Children => ChildItems;

        /// <summary>
        /// Parent.
        /// </summary>
        public TocItem Parent { get; set; }

        /// <summary>
        /// Children.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public PageCollection ChildItems {
            get ;
            protected set ;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        [Obsolete("This constructor is only for serialization.", true)]
        public TocItem() {
            // The child collection is created before anything else so that a deserialized item
            // never has a null ChildItems.
            ChildItems = new PageCollection(this);
        }

        /// <summary>
        /// Constructor with <b>ID</b> parameter.
        /// </summary>
        /// <param name="ID">ID.</param>
        public TocItem(int ID) {
            ChildItems = new PageCollection(this);
            this.ID = ID;
        }
        #endregion
        #region Implts
        /// <summary>
        /// Adds a child item.
        /// </summary>
        public void Attach(TocItem a) {
            // Parent and subscription are set before the add, so the child is already wired when
            // the collection holds it.
            a.Parent = this;
            // Each Attach adds one more subscription; attaching the same child twice makes its
            // changes reach this item twice.
            a.ContentChanged += OnChildContentChanged;
            ChildItems.AddChild(a);
        }

        /// <summary>
        /// Adds several child items.
        /// </summary>
        public void AddChildren(IEnumerable<TocItem> children) {
            // A null sequence is treated as empty, so nothing is attached and no exception is
            // raised.
            foreach (var child in children ?? Enumerable.Empty<TocItem>()) {
                Attach(child);
            }
        }

        private int IndexOfChild(TocItem a) => ChildItems.IndexOf(a);

        /// <summary>
        /// Inserts a child item at the given position.
        /// </summary>
        public void InsertAt(int a, TocItem b) {
            // The index follows the collection's Insert rules; the child is subscribed even if the
            // insert then fails.
            b.Parent = this;
            b.ContentChanged += OnChildContentChanged;
            ChildItems.InsertChild(a, b);
        }

        /// <summary>
        /// Removes a child item.
        /// </summary>
        public void Remove(TocItem a) {
            int index = IndexOfChild(a);
            // An item that is not a child is ignored, so removing it twice or removing a stranger
            // is harmless.
            if (index < 0) {
                return;
            }
            // Unsubscribing stops a detached child from still pushing changes up to its former
            // parent.
            a.ContentChanged -= OnChildContentChanged;
            a.Parent = null;
            ChildItems.RemoveChild(a);
        }

        /// <summary>
        /// Removes all child items.
        /// </summary>
        public void Reset() {
            // Children are detached one by one before the clear, since Clear alone would leave
            // their Parent and handlers in place.
            foreach (var child in ChildItems) {
                child.ContentChanged -= OnChildContentChanged;
                child.Parent = null;
            }
            ChildItems.Clear();
        }

        /// <summary>
        /// Attaches all child items to this item again.
        /// </summary>
        public void Refresh() {
            foreach (var child in ChildItems) {
                child.Parent = this;
                // Removing first makes this idempotent: repeated calls leave exactly one
                // subscription per child, e.g. after deserialization set up ChildItems without
                // Attach.
                child.ContentChanged -= OnChildContentChanged;
                child.ContentChanged += OnChildContentChanged;
            }
        }

        /// <summary>
        /// Returns whether the item and all its children are valid.
        /// </summary>
        public bool IsValid() => !IsBroken && AreChildrenValid();

        /// <summary>
        /// Returns whether all child items are valid.
        /// </summary>
        private bool AreChildrenValid() => ChildItems.All(item => item.IsValid());
        #endregion

        #region Event handling
        /// <summary>
        /// Raises the <see cref="ContentChanged"/> event.
        /// </summary>
        [DebuggerStepThrough]
        private void OnContentChanged(NodeEventArgs a) {
            ContentChanged(this, a);
        }

        /// <summary>
        /// Passes a child's change on to the listeners of this item.
        /// </summary>
        private void OnChildContentChanged(object a, NodeEventArgs b) {
            // A change from this item itself is not raised again, which guards against an item
            // subscribed to its own event looping forever.
            if (a != this) {
                OnContentChanged(b);
            }
        }

        #endregion
    }
}
