/*
 * Keeps an in-memory list of series records. Add and Insert keep at most one record per Id by
 * dropping the older one. Remove drops the given instances, and Replace empties the list before
 * adding a new set.
 */
using Sharing.Keys;
using System.Collections.Generic;
using System.Linq;
using ItemCollections;

namespace Collections3
{
    class CollectionRegistry
    {
        private List<SeriesRecord> _collectionList = new List<SeriesRecord>();
        private List<ObjectKey> _onlineServicesErrors = new List<ObjectKey>();

        public IEnumerable<SeriesRecord> Collections
        {
            get { return _collectionList; }
        }

        public bool HasFilter(ObjectKey key)
        {
            return true;
        }

        public void SetFilterActive(ObjectKey key, bool active)
        {

        }

        public void Remove(IEnumerable<SeriesRecord> collections)
        {
            foreach (var collection in collections)
            {
                _collectionList.Remove(collection);
            }
        }

        /// <summary>
        /// Inserts the records in input order. If two records share an Id, the later one is kept.
        /// </summary>
        public void Add(IEnumerable<SeriesRecord> collections)
        {
            foreach (var collection in collections)
            {
                Insert(collection);
            }
        }

        /// <summary>
        /// Earlier records with the same Id are removed first. The ToList snapshot lets Remove
        /// change the list being queried.
        /// </summary>
        public void Insert(SeriesRecord collection)
        {
            // Remove previous occurrence if exists
            Remove(_collectionList.Where(i => i.Id == collection.Id).ToList());

            // The record goes to the end, so a re-inserted Id moves to the back.
            _collectionList.Add(collection);
        }

        public SeriesRecord Get(int id)
        {
            // Returns null when no record has this Id.
            return _collectionList.FirstOrDefault(i => i.Id == id);
        }

        public IEnumerable<SeriesRecord> Get()
        {
            return _collectionList;
        }

        public void Replace(IEnumerable<SeriesRecord> collections)
        {
            // ToList copies the list, so Remove does not change the list it is looping over.
            Remove(_collectionList.ToList());
            Add(collections);
        }
    }
}
