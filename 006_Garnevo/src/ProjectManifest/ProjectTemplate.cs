/*
 * Holds the data of one template item that is stored as a "TemplateItem" tree node, with
 * attributes mapping each property to a node field, child node or list. The project-type
 * compatibility list is declared as an enumerable but is built as a List<ProjectType> when
 * serialized. The font family name can be set only inside the class.
 */
namespace ProjectManifest
{
    using System.Collections.Generic;
    using Collections5;
    using Documents.EmbeddedFiles;
    using Fonts.Metadata;
    using TemplateSerialization;
    using RecordFiltering;
    using StyleStores;
    using Templates2;
    using Garnevo.Publisher2.Projects.ProjectBase;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    /// <summary>
    /// Data stocking class for a template item inside a template project.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "TemplateItem")]
    class ProjectTemplate : TemplateItemBase
    {
		/// <remarks/>
		[SerializeNonTreeNodeList("ProjectTypeCompatibility", ActualListType = typeof(List<ProjectType>))]
		public IEnumerable<ProjectType> ProjectTypeCompatibility { get; set; }

		/// <remarks/>
		[SerializeNodeField(NodeFieldName = "FontFamilyName")]
		public string FontFamilyName { get; private set; }

		/// <remarks/>
		[SerializeChildTreeNode(AlternateTreeNodeName = "StylesTreeData")]
		public StyleStore StylesTree { get; set; }

		/// <remarks/>
		[SerializeChildTreeNode(AlternateTreeNodeName = "DependenciesData")]
		public ___codefort.DependenciesStore Dependencies { get; set; }

		/// <remarks/>
		[SerializeChildTreeNodeList(ListNodeName = "Files")]
		List<EmbeddedFileBase> TreeNodeChildFilesInfos { get; set; }

		/// <remarks/>
		private IRecordFilter RecordFilter
		{
			// The getter yields null in every case, so code reading it gets no record filter.
			get { return null; }
		}

		/// <remarks/>
		protected override bool IsVersionCompatible()
		{
			// Returns true unconditionally, so every stored version counts as compatible.
			return true;
		}

		/// <remarks/>
		public ProjectTemplate()
		{

		}

		/// <remarks/>
		public void Accept(IEditorSession session)
		{
		}

		/// <remarks/>
		public SwfFontInfo CreateSerializer(IEditorSession session)
		{
			// Returns null whatever the session, so a caller gets no font info back.
			return null;
		}

		/// <remarks/>
		public override bool IsMatch(TemplateItemBase itemInfo)
		{
			// Returns true for any item passed, null included.
			return true;
		}

		/// <remarks/>
		public void Refresh()
		{
		}

		/// <remarks/>
		private static SerializedTree BuildSerializedTree(IEditorSession session)
		{
			// Returns null for any session.
			return null;
		}

		/// <remarks/>
		private static string CombinePathValues(IEnumerable<string> pathValues)
		{
			return null;
		}
    }
}
