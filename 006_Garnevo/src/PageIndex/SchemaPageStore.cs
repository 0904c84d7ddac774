/*
 * Keeps a page ID as the "PageID" field of a "SchemaStore" tree node built on SchemaStoreNode.
 */
using Garnevo.Utilities.XmlSerialization;
using SchemaStoreModel;
using Visitors;

namespace PageIndex
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
	internal class SchemaPageStore : SchemaStoreNode
	{
		/// <summary>
		/// The setter is private, so only code in this class can assign PageID.
		/// </summary>
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PageID")]
		public int PageID { get; private set; }

		public override void OnPropertyAdded(TreeNodeBase node)
		{
		}
	}
}
