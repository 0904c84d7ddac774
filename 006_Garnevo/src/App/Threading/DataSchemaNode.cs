/*
 * Defines a serializable tree node for a data schema whose attributes map its properties,
 * highlight info, custom view and child nodes to a tree named "DataSchema". The node passes events
 * upward: its own property changes, layout property changes and highlight structure changes are
 * re-raised as PropertyChanged2 or StructureChanged with the node as sender. It listens to its
 * children's events through two overridable hooks. handlePropertyChange keeps the PropertyChanged2
 * subscriptions in step with Children, and handlePropertyApply does the same for StructureChanged.
 * Refresh must run before ResetStore, because it creates the layoutInfo and highlight objects that
 * ResetStore uses.
 */
namespace App.Threading
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using App.Data;
    using ConfigModel;
    using CornerRadiusStyling;
    using EventPayloads;
    using Garnevo.Utilities.XmlSerialization;
    using PropertyViewTree;
    using Publishing.Caching;
    using Publishing.Events;
    using Reader.Hosting;
    using Highlighting;
    using SchemaStoreModel;
    using SwfInterop;
    using Visitors;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema", TypeFieldName = "Type", NodeDescriptorType = typeof(DocumentLoader))]
    class DataSchemaNode : TreeNodeBase
    {
        /// <summary>
        /// Raised for this node's own property changes through onPropertyChanged and relayed from
        /// layoutInfo changes; parent nodes subscribe to it through UpdateChildSubscriptions.
        /// </summary>
        public event EventHandler<PropertyEventArgs> PropertyChanged2;

        /// <summary>
        /// Raised only when the highlight object reports a structure change, relayed by
        /// OnHighlightStructureChanged.
        /// </summary>
        public event EventHandler<PageEventArgs> StructureChanged;

        /// <summary>
        /// Children this node has attached RelayChildPropertyChanged to; UpdateChildSubscriptions
        /// compares it with the current children and then replaces it.
        /// </summary>
        private List<DataSchemaNode> subscribedChildren;

        private PageHost layoutInfo;

        private HighlightInfo highlight;

        private PropertiesView customView;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        new public string Name { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "StyleType")]
        public string StyleType { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SortProperties")]
        public bool SortProperties { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsExpandedByDefault")]
        public bool IsExpandedByDefault { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SearchTags", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SearchTags { get; protected set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SortChildren")]
        public bool SortChildren { get; protected set; }

        // The address of the icon the style tree shows the node with (TreeNode.Icon).
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Icon")]
        public string Icon { get; protected set; }

        public CornerRadiusSetting CornerRadius { get { return null; } }

        /// <summary>
        /// Expansion depends only on whether the inherited mutable_ field is set, not on whether
        /// Children has entries.
        /// </summary>
        public bool CanExpand()
        {
            return this.mutable_ != null;
        }

        [ReflectionSerializationBase.SerializeChildTreeNode]
        public HighlightInfo HighlightInfo { get; protected set; }

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<DataSchemaNode>))]
        new public IEnumerable<DataSchemaNode> Children { get; protected set; }

        public PageHost GetLayoutInfo()
        {
            return this.layoutInfo;
        }

        public SwfInterop2 GetCustomStyle()
        {
            return null;
        }

        public bool IsVisible { get; set; }

        public bool IsSearchIndexed()
        {
            return false;
        }

        /// <summary>
        /// Only null counts as having no tags, so an empty string still returns true.
        /// </summary>
        public bool HasSearchTags {
            get { return this.SearchTags != null; }
        }

        public PagePreloader GetStyleValue()
        {
            return null;
        }

        [ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "CustomView")]
        public PropertiesView CustomView { get; protected set; }

        /// <summary>
        /// The subscription list starts empty rather than null, so UpdateChildSubscriptions can
        /// call Contains and enumerate it without a check; nodes start visible.
        /// </summary>
        public DataSchemaNode()
        {
            this.subscribedChildren = new List<DataSchemaNode>();
            this.IsVisible = true;
        }

        /// <summary>
        /// Each call builds new layout, highlight and view objects and attaches this node's relays
        /// to the new ones, so events from them reach PropertyChanged2 and StructureChanged.
        /// </summary>
        public override void Refresh()
        {
            this.constructionComplete_ = true;
            this.layoutInfo = new PageHost();
            this.highlight = new HighlightInfo();
            this.customView = new PropertiesView();
            this.highlight.StructureChanged += this.OnHighlightStructureChanged;
            this.layoutInfo.PropertyChanged += this.OnLayoutPropertyChanged;
        }

        public SchemaStoreNode GetStore()
        {
            return null;
        }

        public virtual void SetExpanded(bool expanded)
        {
        }

        /// <summary>
        /// Lazily yields own Properties, then each child's full GetProperties in Children order,
        /// depth first: own p1, child A with a1 (whose child has a2), child B with b1 gives p1, a1,
        /// a2, b1.
        /// </summary>
        public IEnumerable<ConfigProperty> GetProperties()
        {
            return this.Properties.Concat(this.CollectChildProperties());
        }

        protected override SchemaStoreNode createEmptyStore()
        {
            return null;
        }

        /// <summary>
        /// Re-syncs the PropertyChanged2 subscriptions with the current Children and always reports
        /// the change as handled.
        /// </summary>
        protected override bool handlePropertyChange(ConfigProperty a)
        {
            this.UpdateChildSubscriptions(this.Children);
            return true;
        }

        /// <summary>
        /// Re-attaches StructureChanged relays to the current Children and always reports success.
        /// </summary>
        protected override bool handlePropertyApply(ConfigProperty a)
        {
            this.ApplyChildSubscriptions(this.Children);
            return true;
        }

        /// <summary>
        /// Listeners are cleared and children disposed before the base reset; a null Children skips
        /// disposal.
        /// </summary>
        protected override void ResetStore()
        {
            this.layoutInfo.ResetListeners();
            this.highlight.ResetListeners();
            var children = this.Children;
            if (children != null)
                foreach (var child in children)
                    child.Dispose();
            base.ResetStore();
        }

        /// <summary>
        /// The delegate is copied to a local first so that an unsubscribe between the null check
        /// and the call cannot leave a null to invoke.
        /// </summary>
        protected override void onPropertyChanged(PropertyEventArgs a)
        {
            var current = this.PropertyChanged2;
            if (current != null)
                current(this, a);
        }

        /// <summary>
        /// Empty here; subclasses override these hooks to react to child events relayed below.
        /// </summary>
        protected virtual void OnChildPropertyChanged(DataSchemaNode a, PropertyEventArgs b)
        {
        }

        protected virtual void OnChildStructureChanged(DataSchemaNode a, PageEventArgs b)
        {
        }

        private IEnumerable<ConfigProperty> CollectChildProperties()
        {
            // A null Children is treated as empty, and children whose GetProperties returns null
            // are skipped.
            return from child in this.Children ?? Enumerable.Empty<DataSchemaNode>()
                   let r = child.GetProperties()
                   where r != null
                   from x in r
                   select x;
        }

        /// <summary>
        /// Diffs against the recorded list: with subscribed [A, B] and children [B, C], C is
        /// attached, A detached, B untouched, and the record becomes a [B, C] snapshot; null
        /// children detaches all and leaves an empty record.
        /// </summary>
        private void UpdateChildSubscriptions(IEnumerable<DataSchemaNode> children)
        {
            if (children != null)
                foreach (var child in children)
                    if (!this.subscribedChildren.Contains(child))
                        child.PropertyChanged2 += RelayChildPropertyChanged;
            foreach (var child in this.subscribedChildren)
                if (children == null || !children.Contains(child))
                    child.PropertyChanged2 -= RelayChildPropertyChanged;
            this.subscribedChildren = children != null
                ? children.ToList()
                : new List<DataSchemaNode>();
        }

        /// <summary>
        /// Detaches StructureChanged from the children recorded by the last
        /// UpdateChildSubscriptions, then attaches to every current child, so a child in both lists
        /// ends with one handler if it had one before.
        /// </summary>
        private void ApplyChildSubscriptions(IEnumerable<DataSchemaNode> children)
        {
            foreach (var child in this.subscribedChildren)
                child.StructureChanged -= RelayChildStructureChanged;
            if (children != null)
                foreach (var child in children)
                    child.StructureChanged += RelayChildStructureChanged;
        }

        /// <summary>
        /// Re-raised with this node as sender, so listeners see the node rather than the inner
        /// highlight object.
        /// </summary>
        private void OnHighlightStructureChanged(object a, PageEventArgs b)
        {
            var current = this.StructureChanged;
            if (current != null)
                current(this, b);
        }

        private void OnLayoutPropertyChanged(object a, PropertyEventArgs b)
        {
            var current = this.PropertyChanged2;
            if (current != null)
                current(this, b);
        }

        /// <summary>
        /// Only on explicit disposal are both invocation lists cleared, dropping references to
        /// subscribers before the base cleanup.
        /// </summary>
        protected override void onDispose(bool a)
        {
            if (a) {
                this.PropertyChanged2 = null;
                this.StructureChanged = null;
            }
            base.onDispose(a);
        }

        private void RelayChildPropertyChanged(object a, PropertyEventArgs b)
        {
            // The sender is cast with as, so a sender that is not a DataSchemaNode reaches the
            // hook as null.
            this.OnChildPropertyChanged(a as DataSchemaNode, b);
        }

        private void RelayChildStructureChanged(object a, PageEventArgs b)
        {
            this.OnChildStructureChanged(a as DataSchemaNode, b);
        }
    }
}
