/*
 * Loads and enumerates a set of TemplateItem2 objects described by a serialized StorageInfo. The
 * private constructor sorts the storage's definitions by GetSortKey, joins each FileName onto the
 * base folder, loads each template and appends it. Enumeration then yields the templates in that
 * sorted order. The two schema filters are only stored. TemplateFilterClosure is a predicate
 * object that matches a template by its definition Id.
 */
using System.Collections.Generic;
using System.Linq;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    internal partial class TemplateCollection : System.Collections.IEnumerable
    {
        #region Constructors
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "StorageInfo")]
        private partial class StorageInfo
        {
            #region Constructors
            /// <summary>
            /// Definitions starts empty, so a StorageInfo without entries loads no templates
            /// instead of throwing.
            /// </summary>
            public StorageInfo()
            {
                Definitions = new List<TemplateDefinition>();
            }
            #endregion
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNodeAttribute(TreeNodeName = "TemplateDefinition")]
        private partial class TemplateDefinition
        {
            #region Properties
            [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeFieldAttribute(NodeFieldName = "FileName")]
            public string FileName
            {
                get
                {
                    return fileName;
                }
                // Private, so FileName is set only through serialization or inside this class.
                private set
                {
                    fileName = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Private, so instances can be created only from inside TemplateCollection.
        /// </summary>
        private TemplateCollection(string baseFolderPath, StorageInfo storageInfo,
            DataSchemaFilter usedFilter, DataSchemaFilter intertemplateFilter)
		{
            Loaded = OnLoaded;
            templates = new List<TemplateItem2>();

            storage = storageInfo;
            usedSchemaFilter = usedFilter;
            intertemplateSchemaFilter = intertemplateFilter;

            templates.Clear();
            // OrderBy is a stable sort, so definitions with equal keys keep their stored order.
            foreach (TemplateDefinition tmpl in storage.Definitions.OrderBy(GetSortKey))
            {
                string tmplFilePath = StringReplacer.Combine(baseFolderPath, tmpl.FileName, StringReplacer.CombineTarget);
                // If Load throws, the exception leaves the constructor and no collection is
                // produced.
                TemplateItem2 lsTmpl = TemplateItem2.Load(tmplFilePath);
                templates.Add(lsTmpl);
            }
		}
        #endregion

        #region Methods
        public IEnumerator<TemplateItem2> GetEnumerator()
        {
            return templates.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator simply returns the generic one, so both yield the same
        /// sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region Inner types
        private sealed partial class TemplateFilterClosure
        {
            public bool MatchesTemplate(TemplateItem template)
            {
                // Compares the template's Definition.Id against templateId through
                // ComparisonHelper.
                return ComparisonHelper.AreEqual(template.Definition.Id, templateId, ComparisonHelper.EqualityTarget);
            }
        }
        #endregion
    }
}
