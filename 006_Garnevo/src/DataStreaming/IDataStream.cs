/*
 * Reactive contract over series records: all batches, batches picked by id and single items are
 * watched as IObservable streams, with a DataParts argument on the id-based calls and forceReload
 * defaulting to false. A query for a SeriesItem, creating by name and removing records report
 * their outcomes as CollectionResult observables, one per removed record for Remove.
 */
using SeriesCatalog;
namespace DataStreaming
{
  using System;
  using System.Collections.Generic;
  using ItemCollections;
  using Garnevo.Utilities.WebRefs.Publ;
  using ResultItems;

  internal interface IDataStream
  {
    #region Methods

    IObservable<IEnumerable<SeriesRecord>> WatchBatches(bool forceReload = false);
    IObservable<IEnumerable<SeriesRecord>> WatchSelectedBatches(int[] ids, DataParts parts);
    IObservable<SeriesRecord> WatchItem(int id, DataParts parts);
    IObservable<CollectionResult> WatchQuery(SeriesItem item);
    IObservable<CollectionResult> Create(string name);
    IObservable<IEnumerable<CollectionResult>> Remove(IEnumerable<SeriesRecord> items);

    #endregion
  }
}
