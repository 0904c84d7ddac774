/*
 * Describes one book page as a "PageInfo" tree node with its BookPageID, a child node for the
 * layout's image format and a child node for the page source.
 */
using Garnevo.Utilities.XmlSerialization;
using PageSourceModels;

namespace PageInfos
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "PageInfo")]
	internal class PageInfo
	{
		/// <summary>
		/// AsTreeNode writes the ID as its own child node rather than as a plain field.
		/// </summary>
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "BookPageID", AsTreeNode = true)]
		public int BookPageID { get; set; }

		[ReflectionSerializationBase.SerializeChildTreeNode]
		public Presentation.PdfImport.ImageFormats Layout { get; set; }

		[ReflectionSerializationBase.SerializeChildTreeNode]
		public PageSourceBase Source { get; set; }
	}
}
