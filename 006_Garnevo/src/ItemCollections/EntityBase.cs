namespace Shared.Entities
{
    /// <summary>
    /// Base of the records the portal keeps by id (SeriesRecord; the collection registry finds a
    /// record by its Id).
    /// </summary>
    internal abstract class EntityBase
    {
        public int Id { get; protected set; }
    }
}
