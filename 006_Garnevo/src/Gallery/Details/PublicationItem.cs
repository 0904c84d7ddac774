/*
 * A named result that exposes a publication's details, passing its display name to the base.
 */
namespace Gallery.Details
{
    using global::Results;
    using Media3;
    using App.Books2;

    internal class PublicationItem : OperationResult
    {
        public PublicationItem(string displayName) : base(displayName) { }

        public BookDetails Publication { get; private set; }
    }
}
