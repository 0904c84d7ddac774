namespace SchemaStoreModel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Garnevo.Utilities.XmlSerialization;
    using DataSchemaFilter = DataSchemaFilters.DataSchemaFilter;
    using PropertyBase = Filters.PropertyBase;
    using TreeNodeBase = Visitors.TreeNodeBase;
    using VersionedDocument = DocumentVersions.VersionedDocument;

    /// <summary>
    /// Base class for the schema store hierarchy.
    /// </summary>
    /// <seealso cref="Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase" />
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore", TypeFieldName = "Type",
        NodeDescriptorType = typeof (NodeDescriptors.NodeDescriptor))]
    internal abstract class SchemaStoreNode : VersionedDocument
    {
        #region Fields (1)

        /// <summary>
        /// The serializer fills this with a List&lt;PropertyBase&gt;, as set by ActualListType on
        /// the property below.
        /// </summary>
        private IEnumerable<PropertyBase> properties;

        #endregion Fields

        #region Properties (1)

        /// <summary>
        /// Gets the properties.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNodeList(
            ActualListType = typeof (List<PropertyBase>))]
        public IEnumerable<PropertyBase> Properties
        {
            get { return properties; }
            // Derived stores replace the whole sequence. The value they assign must also implement
            // ICollection<PropertyBase>, or GetPropertyCollection fails.
            protected set { properties = value; }
        }

        private ICollection<PropertyBase> GetPropertyCollection()
        {
            // A direct cast returns null when properties is null. It throws InvalidCastException
            // when the sequence is not an ICollection<PropertyBase>, for example a LINQ query or
            // an array's lazy projection.
            return (ICollection<PropertyBase>) properties;
        }

        #endregion Properties

        #region Methods (5)

        // Public methods (4) 

        /// <summary>
        /// Called when a property node has been added.
        /// </summary>
        /// <param name="node">The node.</param>
        public virtual void OnPropertyAdded(TreeNodeBase node)
        {
        }

        /// <summary>
        /// Called when a property node has been removed.
        /// </summary>
        /// <param name="node">The node.</param>
        public virtual void OnPropertyRemoved(TreeNodeBase node)
        {
        }

        /// <summary>
        /// Determines whether the properties of the specified node match those of this node.
        /// </summary>
        /// <param name="other">The other node.</param>
        /// <returns><c>true</c> if the properties match; otherwise, <c>false</c>.</returns>
        public virtual bool CanContainNode(SchemaStoreNode other)
        {
            // Throws NullReferenceException when other is null, because other.Properties is read
            // before the comparison.
            return PropertiesMatch(Properties, other.Properties);
        }

        /// <summary>
        /// Applies the specified filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public virtual void ApplyFilter(DataSchemaFilter filter)
        {
        }

        // Private methods (1) 

        private static Boolean PropertiesMatch(IEnumerable<PropertyBase> first, IEnumerable<PropertyBase> second)
        {
            // Both sequences are ignored, so the result is true even when either one is null or
            // empty.
            return true;
        }

        #endregion Methods

        // The values a schema element keeps in its store under descriptor names
        // (SchemaElement.createEmptyStore, NodeDescriptorType).
        private readonly Dictionary<string, object> descriptorValues = new Dictionary<string, object>();

        /// <summary>
        /// The value stored under the descriptor; null when none is.
        /// </summary>
        public object this[string descriptor]
        {
            get
            {
                object value;
                return descriptorValues.TryGetValue(descriptor, out value) ? value : null;
            }
            set { descriptorValues[descriptor] = value; }
        }
    }
}
