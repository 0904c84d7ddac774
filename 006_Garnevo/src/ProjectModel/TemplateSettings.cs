using Garnevo.Features.PublicationExporting.DAL.Razor.TemplatesManagement;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using PathConverters;

namespace ProjectModel
{
    /// <summary>
    /// Two attributes give the same node name to both the default serialization and the
    /// "LocalSettingsConfig" one; the attribute pairs on each field must stay matched.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "TemplatesInfo",ConfigurationName="LocalSettingsConfig")]
    [SerializeTreeNode(TreeNodeName = "TemplatesInfo")]
    internal class TemplateSettings
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the templates.
        /// </summary>
        /// <value>
        /// The name of the templates.
        /// </value>
        [SerializeNodeField(NodeFieldName = "BuiltInTemplateName", AsTreeNode = true, ValueAsNodeContent = true,ConfigurationName="LocalSettingsConfig")]
        [SerializeNodeField(NodeFieldName = "BuiltInTemplateName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string BuiltInTemplateName
        {
            // Stored as the content of a "BuiltInTemplateName" node in both configurations.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the path to the templates.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "UserTemplatePath", AsTreeNode = true, ValueAsNodeContent = true, 
            ConverterType = typeof(SettingsConverter),ConfigurationName="LocalSettingsConfig")]
        [SerializeNodeField(NodeFieldName = "UserTemplatePath", AsTreeNode = true, ValueAsNodeContent = true,
            ConverterType = typeof(SettingsConverter))]
        public string UserTemplatePath
        {
            // Goes through SettingsConverter in both configurations, so the stored path form can
            // differ from the value held here.
            get;
            set;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Currently always true, independent of the stored template fields.
        /// </summary>
        public bool IsDefaultTemplate()
        {
            return true;
        }

        /// <summary>
        /// Currently always true, even when UserTemplatePath is null or empty.
        /// </summary>
        public bool HasUserTemplate()
        {
            return true;
        }

        /// <param name="templatesInfo">
        /// The templates info.
        /// </param>
        public void CopyFrom(TemplateSettings templatesInfo)
        {
            // Takes both fields from the argument; a missing name falls back to the latest
            // built-in template.
            this.BuiltInTemplateName = templatesInfo.BuiltInTemplateName ?? BuiltInTemplate.Latest.Name;
            this.UserTemplatePath = templatesInfo.UserTemplatePath;
        }

        #endregion
    }
}
