/*
 * Generic tree-node base whose hooks do nothing: it supplies no empty store and accepts every
 * property change and apply by returning true.
 */
using ConfigModel;
using SchemaStoreModel;
using Visitors;

namespace StoreBases
{
    class StoreBase<T> : TreeNodeBase
    {
        public StoreBase()
        {
        }

        protected override SchemaStoreNode createEmptyStore()
        {
            return null;
        }

        protected override bool handlePropertyChange(ConfigProperty args)
        {
            return true;
        }

        protected override bool handlePropertyApply(ConfigProperty args)
        {
            return true;
        }
    }
}
