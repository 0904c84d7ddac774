using System;
using Garnevo.Publisher2.Projects.ProjectBase;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using ProjectModel;

namespace PublicationSkinModels
{
    /// <summary>
    /// Saved template choice for one project kind; each attribute here has a "LocalSettingsConfig"
    /// twin that must stay in step.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "ProjectTypePublicationSkinsInfo",ConfigurationName="LocalSettingsConfig")]
    [SerializeTreeNode(TreeNodeName = "ProjectTypePublicationSkinsInfo")]
    internal class PublicationSkinSettings
    {
        #region Constructors and Destructors

        /// <summary>
        /// This is only for serialization.
        /// </summary>
        [Obsolete("This is only for serialization.", true)]
        public PublicationSkinSettings()
            : this(ProjectType.Magazine)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PublicationSkinSettings"/> class.
        /// </summary>
        /// <param name="projectKind">
        /// The project kind.
        /// </param>
        public PublicationSkinSettings(ProjectType projectKind)
        {
            
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the type of the project.
        /// </summary>
        /// <value>
        /// The type of the project.
        /// </value>
        [SerializeNodeField(NodeFieldName = "TypeOfProject")]
        [SerializeNodeField(NodeFieldName = "TypeOfProject",ConfigurationName="LocalSettingsConfig")]
        public ProjectType ProjectType { get; private set; }

        /// <summary>
        /// Gets or sets the skins info.
        /// </summary>
        /// <value>
        /// The skins info.
        /// </value>
        [SerializeChildTreeNode(ConfigurationName="LocalSettingsConfig")]
        [SerializeChildTreeNode]
        public TemplateSettings Templates { get; set; }

        #endregion
    }
}
