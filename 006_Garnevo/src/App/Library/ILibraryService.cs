/*
 * Library operations that return IObservable results: loading items and collections, removing,
 * restoring, adding or moving items into a collection, and fetching item info; SetSelected and
 * Purge take integer ids and return nothing.
 */
using System;
using System.Collections.Generic;
using Garnevo.Utilities.WebRefs.Publ;
using App.Books2;
using Gallery.Details;
using Media3;

namespace App.Library
{
	internal interface ILibraryService
	{
		/// <summary>
		/// Omitting the optional arguments passes DataParts.Content and false for forceReload.
		/// </summary>
		IObservable<BookDetails> LoadLibraryItems(int bookId, DataParts parts = DataParts.Content, bool forceReload = false);
		IObservable<IEnumerable<BookDetails>> GetCollections(MediaItem item, bool forceReload = false);
		/// <summary>
		/// Omitting permament passes true.
		/// </summary>
		IObservable<IEnumerable<PublicationItem>> Remove(IEnumerable<BookDetails> items, bool permament = true);
		IObservable<IEnumerable<PublicationItem>> Restore(IEnumerable<BookDetails> items);
		IObservable<PublicationItem> GetItemInfo(Book2 book);
		IObservable<IEnumerable<PublicationItem>> AddToCollection(IEnumerable<BookDetails> items, int collectionId);
		IObservable<IEnumerable<PublicationItem>> MoveToCollection(IEnumerable<BookDetails> items, int collectionId);
		void SetSelected(IEnumerable<int> ids, bool selected);
		void Purge(IEnumerable<int> ids);
	}
}
