/*
 * Declares StyleStore, a SchemaStoreNode that also maps to a "SchemaStore" tree node and nests
 * further StyleStore instances as children, forming a tree of style stores. Its Name and StyleType
 * fields and its child list are the serialized data. Every override is empty except
 * CanContainNode, which accepts any child store.
 */
using Garnevo.Utilities.XmlSerialization;
using System.Collections.Generic;
using App.Threading;
using DataSchemaFilters;
using SchemaStoreModel;
using Visitors;

namespace StyleStores
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SchemaStore")]
    class StyleStore
        : SchemaStoreNode
    {
        private string storeType;
        private string name;
        private IEnumerable<StyleStore> children;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get { return name; }
            private set { name = value; }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "StyleType")]
        public string StyleType
        {
            get { return storeType; }
            private set { storeType = value; }
        }

        /// <summary>
        /// Children is declared as IEnumerable, so the attribute names List&lt;StyleStore&gt; as
        /// the concrete type to build when reading the child list; derived classes may also replace
        /// it through the protected setter.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<StyleStore>))]
        public IEnumerable<StyleStore> Children
        {
            get { return children; }
            protected set { children = value; }
        }

        public StyleStore()
        {

        }

        public override void OnPropertyAdded(TreeNodeBase node)
        {
        }

        public override void OnPropertyRemoved(TreeNodeBase node) 
        {
        }

        public override bool CanContainNode(SchemaStoreNode childStore) 
        {
            return true;
        }

        public override void ApplyFilter(DataSchemaFilter filter)
        {
        }

        public void Accept(DataSchemaNode node)
        {
        }
    }
}
