/*
 * An operation result that carries the series record it concerns, set in the constructor, with its
 * display name.
 */
using ItemCollections;
using Results;

namespace ResultItems
{
    internal partial class CollectionResult : OperationResult
    {
        public SeriesRecord Collection { get; private set; }

        public CollectionResult(SeriesRecord collection, string displayName)
            : base(displayName)
        {
            Collection = collection;
        }
    }
}
