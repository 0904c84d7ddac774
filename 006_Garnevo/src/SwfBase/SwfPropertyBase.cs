#pragma warning disable
namespace SwfBase
{
    using ConfigModel;
    using SwfBinding;
    using SwfProperties;
    using TypeNameResolution2;
    using ValueConverters4;

    /// <summary>
    ///     Represents any property/metadata belonging to a SWF.
    /// </summary>
    [SerializeTreeNode(
      TreeNodeName = "SwfProperty",
        TypeFieldName = "Type",
        NodeDescriptorType = typeof(TypeNameResolver))]
    internal abstract class SwfPropertyBase : SwfProperty
    {
        #region Serialized

        /// <summary>
        ///     Gets an identifier for the property.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "Id")]
        public string Id
        {
            // Set only by the deserializer or a subclass; the value comes from the "Id" node field
            // of the serialized tree.
            get; protected set; }

        /// <summary>
        ///     Gets a converter responsable for converting the
        ///     value into a storable formal.
        /// </summary>
        [SerializeChildTreeNode]
        public ValueConverterBase Converter
        {
            // Filled from a child tree node; CanSerialize reads ForceJson from it without a null
            // check, so a property loaded without a converter throws there.
            get; protected set; }

        /// <summary>
        ///     Gets a value indicating whether the
        ///     value should be ignored upon writing.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "IsInapplicable")]
        public bool IsInapplicable
        {
            // Read from the "IsInapplicable" node field; when true, the value is meant to be
            // skipped on writing.
            get; protected set; }

        /// <summary>
        ///     Gets an identifier of the class to be embedded.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "EmbedClassName")]
        public string EmbedClassName
        {
            // Paired with EmbedId below; both come from serialized node fields and stay null when
            // the node omits them.
            get; protected set; }

        /// <summary>
        ///     Gets an identifier of the entity to put in the embedded class.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "EmbedId")]
        public string EmbedId
        {
            get; protected set; }

        /// <summary>
        ///     Determines whether JSON output should be used.
        /// </summary>
        public bool CanSerialize => Converter.ForceJson;

        /// <summary>
        ///     Retrieves the value as an appropriate value.
        /// </summary>
        public string ResolveSerializedName(ConfigProperty v_) => Get_Converted_String(v_);

        /// <summary>
        ///     Writes the property/metadata to the specified writer.
        /// </summary>
        public sealed override bool Matches(PropertyBinding writer_)
        {
            // Every writer goes through this sealed entry point, so subclasses change matching
            // only by overriding Matches2 and cannot bypass this path.
            return Matches2(writer_);
        }

        /// <summary>
        /// Writes the property tag.
        /// </summary>
        /// <param name="writer_">The writer_.</param>
        protected abstract bool Matches2(PropertyBinding writer_);

        #endregion

        #region Creation

        /// <summary>
        ///     Initializes a new instance of the SwfPropertyBase class.
        /// </summary>
        protected SwfPropertyBase()
        {
        }

        #endregion

        /// <summary>
        ///     The property's value passed through the converter, as invariant text.
        /// </summary>
        protected string Get_Converted_String(ConfigProperty value_)
        {
            return System.Convert.ToString(Converter.Convert(value_.GetValue()), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
