namespace SwfProperties
{
    /// <summary>
    /// The Type field names the concrete subclass, resolved by TypeNameResolver, so the abstract
    /// base can be read back.
    /// </summary>
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfProperty", TypeFieldName = "Type",
        NodeDescriptorType = typeof(TypeNameResolution2.TypeNameResolver))]
    abstract class SwfProperty
    {
        #region Supplemental members

        /// <summary>
        /// Starts empty rather than null so readers of Name need no null check.
        /// </summary>
        string _Name = string.Empty;
        /// <summary>
        /// Gets and sets the name displayed to the user for this property or user setting.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get { return this._Name; }
            protected set { this._Name = value; }
        }

        #endregion

        protected SwfProperty()
        {
        }

        /// <summary>
        /// The name of the property's type as the SWF knows it: its class name.
        /// </summary>
        public string Type
        {
            get { return GetType().Name; }
        }

        public abstract bool Matches(SwfBinding.PropertyBinding binding);
    }
}
