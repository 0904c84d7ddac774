namespace SchemaElements
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using ConfigModel;
    using Domain.Events;
    using EventPayloads;
    using Garnevo.Publisher2.Data.Tools;
    using Garnevo.Utilities.XmlSerialization;
    using Publishing.Caching;
    using SchemaStoreModel;
    using Visitors;

    /// <summary>
    /// Base class for all data schemas (page, elements,...)
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema", TypeFieldName = "Type", NodeDescriptorType = typeof(DocumentLoader))]
    [System.Diagnostics.DebuggerDisplay("{_DebuggerDisplayString}")]
    internal abstract class SchemaElement : TreeNodeBase, ICloneable
    {
        /// <summary>
        /// Always returns null, so callers must handle null rather than an empty sequence.
        /// </summary>
        public IEnumerable<ConfigProperty> GetChildItems()
        {
            return null;
        }

        #region Editable Events

        /// <summary>
        /// Both defaults allow editing. Subclasses narrow them, for example to follow
        /// CanEditChildren.
        /// </summary>
        public virtual bool CanAttachChild()
        {
            return true;
        }

        public virtual bool CanDetachChild()
        {
            return true;
        }

        #endregion

        #region Frozen Properties

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check even
        /// when nothing is subscribed.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> Activated = delegate { };

        public event EventHandler<ValueChangedEventArgs> Deactivated = delegate { };

        public event EventHandler<ValueChangedEventArgs> Moved = delegate { };

        public event EventHandler<ValueChangedEventArgs> Resized = delegate { };

        public event EventHandler<ValueChangedEventArgs> Rotated = delegate { };

        public event EventHandler<ValueChangedEventArgs> Removed = delegate { };

        /// <summary>
        /// Store in IsFrozen
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsFrozen")]
        public bool IsFrozen { get; protected set; }

        /// <summary>
        /// Gets or sets the X position of the schema
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "X")]
        public double X { get { return x; } set { x = value; OnChanged(XChanged, value); } }

        /// <summary>
        /// Gets or sets the Y position of the schema
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Y")]
        public double Y { get { return y; } set { y = value; OnChanged(YChanged, value); } }

        /// <summary>
        /// Gets or sets the width of the schema
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Width")]
        public double Width { get { return width; } set { width = value; OnChanged(WidthChanged, value); } }

        /// <summary>
        /// Gets or sets the height of the schema
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Height")]
        public double Height { get { return height; } set { height = value; OnChanged(HeightChanged, value); } }

        /// <summary>
        /// Gets or sets the angle of the schema
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Angle")]
        public double Angle { get { return angle; } set { angle = value; OnChanged(AngleChanged, value); } }

        /// <summary>
        /// Gets or sets the z-index of the schema
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ZIndex")]
        public int ZIndex { get { return zIndex; } set { zIndex = value; OnChanged(ZIndexChanged, value); } }

        /// <summary>
        /// Gets the bounding box of the schema
        /// </summary>
        /// <returns>Bounding box</returns>
        public RectangleF GetBounds()
        {
            // The double fields are narrowed to float, so very large or very precise coordinates
            // lose digits in the returned rectangle.
            return new RectangleF((float)X, (float)Y, (float)Width, (float)Height);
        }

        /// <summary>
        /// Set the rect of this element
        /// </summary>
        /// <param name="rect">Rectangle</param>
        public void SetBounds(RectangleF rect)
        {
            // Widening float to double is exact. A bounds value round-tripped through GetBounds
            // keeps only float precision.
            X = (double)rect.X;
            Y = (double)rect.Y;
            Width = (double)rect.Width;
            Height = (double)rect.Height;
        }
        #endregion

        #region Freeze

        /// <summary>
        /// Dupliacte a node
        /// </summary>
        /// <returns>Data node</returns>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so reference fields and the event delegate
            // lists are shared with the original rather than duplicated.
            var dataSchemaBase = ((SchemaElement)MemberwiseClone());

            return dataSchemaBase;
        }

        public void Refresh4()
        {
        }

        #endregion

        #region Node Creation

        /// <summary>
        /// Create a new element of the same kind
        /// </summary>
        /// <returns>New element</returns>
        protected abstract SchemaElement CreateCopy();

        /// <summary>
        /// Create an empty object store
        /// </summary>
        /// <returns>Empty object store</returns>
        protected override SchemaStoreNode createEmptyStore()
        {
            // The "as" cast gives null when the store type is not a SchemaStoreNode. In that case
            // no fields are filled and null is returned.
            var schemaObjectStore = new NodeObjectStore<DocumentLoader>() as SchemaStoreNode;

            if (schemaObjectStore != null)
            {
                // Layout and layer start as Guid.Empty, meaning the new store is not yet tied to a
                // layout or layer.
                Guid layout = Guid.Empty;
                Guid layer = Guid.Empty;
                schemaObjectStore[NodeDescriptorType.DataSchemaLayoutIDdescriptor] = layout;
                schemaObjectStore[NodeDescriptorType.DataSchemaLayerIDdescriptor] = layer;
                // Position, size, frozen state, angle and z-index are copied at call time. Later
                // changes to the properties do not update this store.
                schemaObjectStore[NodeDescriptorType.DataSchemaXdescriptor] = X;
                schemaObjectStore[NodeDescriptorType.DataSchemaYdescriptor] = Y;
                schemaObjectStore[NodeDescriptorType.DataSchemaWidthdescriptor] = Width;
                schemaObjectStore[NodeDescriptorType.DataSchemaHeightdescriptor] = Height;
                schemaObjectStore[NodeDescriptorType.DataSchemaIsFreezeddescriptor] = IsFrozen;
                schemaObjectStore[NodeDescriptorType.DataSchemaAngledescriptor] = Angle;
                schemaObjectStore[NodeDescriptorType.DataSchemaZIndescriptor] = ZIndex;
                // The container id is stored as the string form of Guid.Empty, while layout and
                // layer are stored as Guid values.
                schemaObjectStore[NodeDescriptorType.DataSchemaContaineridDescriptor] = Guid.Empty.ToString();
            }

            return schemaObjectStore;
        }
        #endregion

        #region Node Update
        /// <summary>
        /// Called when a property has changed
        /// </summary>
        /// <param name="eventData">Event data</param>
        protected override void onPropertyChanged(PropertyEventArgs eventData)
        {
        }

        /// <summary>
        /// Handle a property about to be changed
        /// </summary>
        /// <param name="eventData">Event data</param>
        /// <returns>True if changes</returns>
        protected override bool handlePropertyChange(ConfigProperty eventData)
        {
            // Returning true accepts every pending property change.
            return true;
        }

        /// <summary>
        /// Handle a property change extra action
        /// </summary>
        /// <param name="eventData">Event data</param>
        /// <returns>True if some changes</returns>
        protected override bool handlePropertyApply(ConfigProperty eventData)
        {
            // Returning true reports that applying the property made changes, for every property.
            return true;
        }

        #endregion

        /// <summary>
        /// Whether the element's children may be edited; elements such as a product button attach
        /// children only then (ProductButtonSchema).
        /// </summary>
        public bool CanEditChildren { get; set; } = true;

        /// <summary>
        /// One change event per placement value, for the content editor's item view models.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> XChanged = delegate { };
        public event EventHandler<ValueChangedEventArgs> YChanged = delegate { };
        public event EventHandler<ValueChangedEventArgs> WidthChanged = delegate { };
        public event EventHandler<ValueChangedEventArgs> HeightChanged = delegate { };
        public event EventHandler<ValueChangedEventArgs> ZIndexChanged = delegate { };
        public event EventHandler<ValueChangedEventArgs> AngleChanged = delegate { };

        /// <summary>
        /// The element's place, X and Y together (the content editor's MoveCommand).
        /// </summary>
        public System.Windows.Point Position
        {
            get { return new System.Windows.Point(X, Y); }
            set { X = value.X; Y = value.Y; }
        }

        private double x, y, width, height, angle;
        private int zIndex;
        private Color? color;

        /// <summary>
        /// Raised after a placement value or the colour changed (PageStorage.PageStore follows the
        /// items of a page by it).
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> Changed = delegate { };

        /// <summary>
        /// The colour set on the element (the content editor's Colour button); null when none is.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Color")]
        public Color? Color
        {
            get { return color; }
            set { color = value; Changed(this, ValueChangedEventArgs.CreateHandled(false, value)); }
        }

        private void OnChanged(EventHandler<ValueChangedEventArgs> valueChanged, object value)
        {
            ValueChangedEventArgs args = ValueChangedEventArgs.CreateHandled(false, value);
            valueChanged(this, args);
            Changed(this, args);
        }
    }
}
