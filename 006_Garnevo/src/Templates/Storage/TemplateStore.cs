/*
 * Builds one browsable template from a templates directory. Stored metadata lists template files
 * with order numbers plus a default template name. The listed files that exist are loaded in
 * ascending order into a template created for the directory. The default template is then merged
 * into that template, or used alone when none was created, before the result is prepared for
 * browsing with the caller's options.
 */
#region

using System.Collections.Generic;
using System.Linq;
using AnchoredConnectors;
using Atp.FileSystem;
using Garnevo.Utilities.XmlSerialization;

#endregion

namespace Templates.Storage
{
    internal partial class TemplateStore
    {
        #region private types

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "StorageInfo")]
        private class StorageInfo
        {
            #region Templates collection ---------------------------

            /// <summary>
            /// Exposed as IEnumerable, but the serializer is told to build a
            /// List&lt;TemplateDefinition&gt; when reading the node list.
            /// </summary>
            [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof (List<TemplateDefinition>))]
            public IEnumerable<TemplateDefinition> TemplateDefinitions { get; set; }

            #endregion

            #region Default template ---------------------------

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DefaultTemplateName")]
            public string DefaultTemplateName { get; set; }

            #endregion
        }

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TemplateDefinition")]
        private class TemplateDefinition
        {
            #region File name ---------------------------

            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FileName")]
            public string FileName { get; set; }

            #endregion

            #region Order number ---------------------------

            /// <summary>
            /// Sets load order only. OrderBy sorts ascending and is stable, so equal numbers keep
            /// their stored order.
            /// </summary>
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "OrderNumber")]
            public int OrderNumber { get; set; }

            #endregion
        }

        #endregion

        #region Public Methods ---------------------------

        public static AnchoredConnector OpenDocument(
            string templatesDirectoryPath,
            OpenOptions templateDesign)
        {
            var template = PrepareTemplateObject(templatesDirectoryPath);

            return GetTemplateForBrowsing(template, templateDesign);
        }

        #endregion


        #region Private Methods

        #region PrepareTemplateObject ---------------------------

        private static AnchoredConnector PrepareTemplateObject(
            string templatesDirectoryPath)
        {
            var storageInfo = GetStorageInfo(templatesDirectoryPath);

            // The query is lazy, so existence is checked as the loop below enumerates it. Entries
            // whose files are missing are skipped without error. For example, definitions
            // {2:"b.xml", 1:"a.xml"} load a.xml first, then b.xml.
            var templateFilesPaths = storageInfo.TemplateDefinitions
                .OrderBy(definition => definition.OrderNumber)
                .Select(definition => definition.FileName)
                .Select(templateFileName => FileEx.Combine(templatesDirectoryPath, templateFileName))
                .Where(FileEx.Exists);

            var template = MD.Scout.Common.Templating.TemplateFactory.CreateTemplate(templatesDirectoryPath);

            foreach (var templateFilePath in templateFilesPaths)
            {
                // Every file loads into the same target with replacement turned off, so the order
                // set above decides which file loads first.
                MD.Scout.Common.Templating.TemplateFactory.LoadTemplate(
                    templateFilePath,
                    replacesExistingTemplates: false,
                    targetTemplate: template);
            }

            var defaultTemplate = GetDefaultTemplate(
                templatesDirectoryPath,
                storageInfo.DefaultTemplateName);

            // Merging happens only when both templates exist. If creation returned null, the
            // default template is returned instead, and that result may itself be null.
            if (template != null)
            {
                if (defaultTemplate != null)
                    template.MergeWith(defaultTemplate);
            }
            else template = defaultTemplate;

            return template;
        }

        #endregion

        #endregion
    }
}
