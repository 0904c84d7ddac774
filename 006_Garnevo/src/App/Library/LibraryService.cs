using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using App.Books2;
using Gallery.Details;
using Gallery.Publications;
using Gallery.Ui;
using Garnevo.Utilities.WebRefs.Publ;
using Media3;
using PublisherApi.Client;
using SeriesCatalog;

namespace App.Library
{
    /// <summary>
    /// The publication manager's library on the portal, through a signed-in client: its scopes
    /// (the account's publications, its recycle bin and its collections), the publications of each
    /// and the work on them. Each call runs when it is subscribed to; a reply with the portal's
    /// error throws it.
    /// </summary>
    internal class LibraryService : ILibraryService
    {
        private readonly PublisherServiceClient client;

        /// <summary>
        /// The publications listed last.
        /// </summary>
        private readonly PublicationRepository repository = new PublicationRepository();

        public LibraryService(PublisherServiceClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// The account's publications, its recycle bin, and a scope for each of its collections
        /// (its id the entry's one id).
        /// </summary>
        public IEnumerable<MediaItem> GetScopes()
        {
            var scopes = new List<MediaItem> { new IconEntry("Publications", ObjectScope.All), new IconEntry("Recycle bin", ObjectScope.Trash) };
            foreach (SeriesInfo series in PortalSession.Check(client.GetSeriesSets()).Series ?? new SeriesInfo[0])
            {
                var collection = new IconEntry(series.Name);
                collection.SetIds(new[] { int.Parse(series.Id) });
                scopes.Add(collection);
            }
            return scopes;
        }

        public IObservable<BookDetails> LoadLibraryItems(int bookId, DataParts parts = DataParts.Content, bool forceReload = false)
        {
            return Run(() => ToDetails(client.GetBookSets(ObjectScope.All, parts, bookId)).First());
        }

        /// <summary>
        /// The publications of a collection, else those of the scope's kind (the account's, or
        /// its recycle bin's).
        /// </summary>
        public IObservable<IEnumerable<BookDetails>> GetCollections(MediaItem item, bool forceReload = false)
        {
            return Run(() =>
            {
                int[] collection = item is IconEntry ? ((IconEntry)item).GetIds() : null;
                List<BookDetails> found = ToDetails(collection != null ? client.GetBookSetByIdentity(collection[0]) : client.GetBookSets(item.Scope, item.Parts, null));
                repository.Clear(item);
                repository.Add(found);
                return repository.Get(item).ToList().AsEnumerable();
            });
        }

        /// <summary>
        /// Into the recycle bin, or, permanently, off the portal.
        /// </summary>
        public IObservable<IEnumerable<PublicationItem>> Remove(IEnumerable<BookDetails> items, bool permament = true)
        {
            return Run(() => Results(items, client.SetVisibility(Ids(items), permament)));
        }

        /// <summary>
        /// Back from the recycle bin.
        /// </summary>
        public IObservable<IEnumerable<PublicationItem>> Restore(IEnumerable<BookDetails> items)
        {
            return Run(() => Results(items, client.RemoveObjects(Ids(items))));
        }

        /// <summary>
        /// Gives the publication (book.Id) the name and address name of the book.
        /// </summary>
        public IObservable<PublicationItem> GetItemInfo(Book2 book)
        {
            return Run(() =>
            {
                PortalSession.Check(client.UpdateObjectStatus(book));
                return new PublicationItem(book.Name);
            });
        }

        public IObservable<IEnumerable<PublicationItem>> AddToCollection(IEnumerable<BookDetails> items, int collectionId)
        {
            return Run(() => Results(items, client.UpdateSettings(new SeriesItem { Id = collectionId, BookIds = Ids(items) })));
        }

        /// <summary>
        /// Out of every other collection and into this one.
        /// </summary>
        public IObservable<IEnumerable<PublicationItem>> MoveToCollection(IEnumerable<BookDetails> items, int collectionId)
        {
            return Run(() =>
            {
                foreach (SeriesInfo series in PortalSession.Check(client.GetSeriesSets()).Series.Where(s => s.Id != collectionId.ToString()))
                    PortalSession.Check(client.SetOrder(Ids(items), int.Parse(series.Id)));
                return Results(items, client.UpdateSettings(new SeriesItem { Id = collectionId, BookIds = Ids(items) }));
            });
        }

        /// <summary>
        /// A collection made (no Id) or given its names; its id.
        /// </summary>
        public int SaveCollection(SeriesItem collection)
        {
            return PortalSession.Check(client.UpdateSettings(collection)).Id;
        }

        public IEnumerable<PublicationItem> RemoveFromCollection(IEnumerable<BookDetails> items, int collectionId)
        {
            return Results(items, client.SetOrder(Ids(items), collectionId));
        }

        public void SetSelected(IEnumerable<int> ids, bool selected)
        {
            foreach (BookDetails publication in ids.Select(repository.Get).Where(publication => publication != null))
                publication.Selected = selected;
        }

        public void Purge(IEnumerable<int> ids)
        {
            PortalSession.Check(client.SetVisibility(ids.ToArray(), true));
            repository.Remove(ids.Select(repository.Get).Where(publication => publication != null).ToList());
        }

        private static IObservable<T> Run<T>(Func<T> work)
        {
            return Observable.Defer(() => Observable.Return(work()));
        }

        private static int[] Ids(IEnumerable<BookDetails> items)
        {
            return items.Select(item => item.TemplateId).ToArray();
        }

        private static IEnumerable<PublicationItem> Results(IEnumerable<BookDetails> items, ServiceResponse response)
        {
            PortalSession.Check(response);
            return items.Select(item => new PublicationItem(item.Name)).ToList();
        }

        private static List<BookDetails> ToDetails(BookSetResponse response)
        {
            return (PortalSession.Check(response).Books ?? new BookInfo[0]).Select(book => new BookDetails { TemplateId = book.Id, Name = book.Name, Url = book.Url, Size = book.Size }).ToList();
        }
    }
}
