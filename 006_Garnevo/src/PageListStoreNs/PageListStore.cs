/*
 * Holds PageInfo entries as child nodes of a "SchemaStore" tree node, the same node name
 * SchemaPageStore uses.
 */
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;
using PageInfos;
using SchemaStoreModel;
using Visitors;

namespace PageListStoreNs
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
	internal class PageListStore : SchemaStoreNode
	{
		[ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<PageInfo>))]
		public IEnumerable<PageInfo> Pages { get; private set; }
		/// <summary>
		/// The cast yields null while Pages is unset and throws InvalidCastException if Pages holds
		/// a sequence that is not an ICollection.
		/// </summary>
		private ICollection<PageInfo> _Pages { get { return (ICollection<PageInfo>)Pages; } }

		public override void OnPropertyAdded(TreeNodeBase node)
		{			
		}

		public override void OnPropertyRemoved(TreeNodeBase node)
		{
		}
	}
}
