/*
 * Loads the templates listed in a storage description from a base folder and exposes them as an
 * enumerable list. The private constructor stores the storage info and both filters, then loads
 * each definition's file in the order given by GetLoadOrder and keeps the templates in that order.
 * StorageInfo and TemplateDefinition are the serialized description types, and each definition
 * names one template file.
 */
namespace ___codefort
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Garnevo.Utilities.XmlSerialization;

    internal partial class TemplateStorage : IEnumerable
    {
        #region ClassLifetime
        private TemplateStorage(string baseFolderPath, StorageInfo storageInfo, TemplateFilter usedFilter, TemplateFilter intertemplateFilter)
        {
            this.Changed = vChanged;
            this.entries = new List<TemplateItemBase>();
            this.storageInfo = storageInfo;
            this.usedFilter = usedFilter;
            this.intertemplateFilter = intertemplateFilter;
            this.entries.Clear();

            // OrderBy is a stable sort, so definitions with equal load order keep the order they
            // have in the storage info.
            foreach (TemplateDefinition definition in this.storageInfo.Definitions.OrderBy<TemplateDefinition, int>(GetLoadOrder))
            {
                // Path.Combine returns FileName unchanged when it is rooted, so an absolute file
                // name ignores baseFolderPath.
                string templatePath = Path.Combine(baseFolderPath, definition.FileName);
                TemplateItemBase template = TemplateItemBase.Load(templatePath);
                this.entries.Add(template);
            }
        }
        #endregion

        #region Enumeration
        /// <summary>
        /// Enumerates the stored list directly. The typed and untyped enumerators yield the same
        /// templates in load order.
        /// </summary>
        public IEnumerator<TemplateItemBase> GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "StorageInfo")]
        private partial class StorageInfo
        {
            public StorageInfo()
            {
                this.Definitions = new List<TemplateDefinition>();
            }
        }

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "TemplateDefinition")]
        private class TemplateDefinition
        {
            [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FileName")]
            public string FileName { get; private set; }
        }
    }
}
