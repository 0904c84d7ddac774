/*
 * Maps the serialized "SchemaStore" tree node onto a class whose one child element is a
 * TocRootItem, held in _tocRoot and exposed through ChildTreeNode.
 */
using Garnevo.Utilities.XmlSerialization;
using TocRoot;
using Visitors;
namespace PageSchemas
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
	internal class SchemaStoreNode : SchemaStoreModel.SchemaStoreNode
	{
        private TocRootItem _tocRoot;

		[SerializeChildTreeNode]
		public TocRootItem ChildTreeNode
		{
			get
			{
				return _tocRoot;
			}
			private set
			{
				_tocRoot = value;
			}
		}

        /// <summary>
        /// Returns true unconditionally, so any stored version is accepted.
        /// </summary>
        protected override bool IsVersionCompatible()
        {
            return true;
        }

        public override void OnPropertyAdded(TreeNodeBase node)
        {
        }

        public override void OnPropertyRemoved(TreeNodeBase node)
        {
	    }
    }
}
