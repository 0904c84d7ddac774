/*
 * A named media item whose filter accepts every publication, so using it as a repository scope
 * selects the whole list.
 */
namespace Gallery.Catalog
{
    using Gallery.Ui;
    using ItemCollections;
    using App.Books2;
    using Holders2;
    using System.Diagnostics.CodeAnalysis;

    internal class CollectionItem : Media3.MediaItem
    {
        public CollectionItem(string name) : base(name) { }

        public SeriesRecord Collection { get; private set; }

        public override bool Matches(App.Books2.BookDetails publication) => true;

    }
}
