using System;
    using PathConverters;

namespace PageSourceModels
{
    #region

    using System.Diagnostics;
    using System.Xml.Serialization;

    using ImportModels;
    using Garnevo.Publisher2.Projects.ProjectBase.Importing;
    using Garnevo.Utilities;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    using System;
    using System.Drawing;

    #endregion

    /// <summary>
    /// Records where an imported page came from, serialized as a "PageSource" node whose concrete
    /// type is written to the "Type" field and resolved back through TypeNameResolver on load.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "PageSource",TypeFieldName="Type",
        NodeDescriptorType = typeof(Descriptors2.TypeNameResolver))]
    [DebuggerDisplay("{_DebuggerDisplayString}")]
    internal abstract class PageSourceBase
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSourceBase"/> class.
        /// </summary>
        /// <param name="nativeSourceFilePath">
        /// The native source file path.
        /// </param>
        /// <param name="profile">
        /// The profile.
        /// </param>
        /// <param name="originalImageSize">
        /// The original image size.
        /// </param>
        protected PageSourceBase(string nativeSourceFilePath, ImportProfileBase profile, Size originalImageSize)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSourceBase"/> class.
        /// </summary>
        /// <remarks>
        /// DO NOT USE this constructor it is for serialization only.
        /// </remarks>
        [Obsolete( "For serialization perposes only!", true)]
        protected PageSourceBase()
        {
        }


        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the native source file path.
        /// </summary>
        /// <value>
        /// The native source file path.
        /// </value>
        [SerializeNodeField(NodeFieldName = "NativeSourceFilePath",AsTreeNode=true,
            ConverterType = typeof(SettingsConverter))]
        public string NativeSourceFilePath
        {
            // Written to the "NativeSourceFilePath" child node through SettingsConverter, so the
            // stored text can differ from the in-memory path.
            get;
            // Protected so only the page-source classes set the path; the serializer reaches it
            // through the attribute above.
            protected set;
        }

        /// <summary>
        /// Gets or sets the import profile.
        /// </summary>
        /// <value>
        /// The import profile.
        /// </value>
        [SerializeNodeField(NodeFieldName = "ImportProfileId", AsTreeNode = true,
            ConverterType = typeof(ReportSending.ReportSendInfo.VersionStringConverter))]
        public ImportProfileBase ImportProfile
        {
            // Stored under "ImportProfileId" via VersionStringConverter rather than as the whole
            // profile object, so loading depends on that converter resolving the stored string
            // back to a profile.
            get;
            set;
        }
        /// <summary>
        /// Serialized under the node field "TextSize".
        /// </summary>
        [SerializeNodeField(NodeFieldName = "TextSize")]
        public TextSize TextSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the size of the original image.
        /// </summary>
        /// <value>
        /// The size of the original image.
        /// </value>
        [SerializeNodeField(NodeFieldName = "OriginalSize")]
        public Size Size
        {
            // Saved under the field name "OriginalSize", not "Size"; renaming either side breaks
            // reading existing project files.
            get;
            protected set;
        }

        #endregion
    }
}
