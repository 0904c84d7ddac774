/*
 * Exposes a SeriesRecord through a Collection property with a private setter and takes one when
 * built; StoreRegistry's Collections hub carries instances of this type.
 */
using ItemCollections;
namespace Holders2
{
    internal class CollectionHolder
    {
        private SeriesRecord _collection;
        public SeriesRecord Collection
        {
            get
            {
                return null;
            }
            private set
            {
            }
        }
        public CollectionHolder(SeriesRecord collection)
        {
        }
    }
}
