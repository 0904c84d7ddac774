/*
 * Carries out actions on series records and keeps a per-record load state that writes loaded
 * record details into the record's view model. EditAccessMode forwards to a private
 * UpdateAccessMode. Create first materializes its input and stops when the input is empty. The
 * nested CollectionLoadState ties together a record, its sharing view model, a selection state and
 * the manager. Its OnLoaded callback copies the description, passes the name through the manager's
 * FormatName, notifies ItemsOrdered listeners and refreshes the headline.
 */
namespace App.Collections2
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CollectionActions;

    using Sessions2;

    using DataStreaming;

    using ItemCollections;

    using SelectionStates2;
    using Collection.Groups;
    using Media.Series.ViewModels;
    using ResultItems;
    using App.Books2;
    using Descriptors3;

    internal class CollectionManager : ICollectionActions
    {
        private readonly ISessionHost collectionsLinkHandler;
        private readonly IDataStream collectionsRepositoryFactory;

        public CollectionManager(ISessionHost collectionsLinkHandler, IDataStream collectionsRepositoryFactory)
        {
            this.collectionsLinkHandler = collectionsLinkHandler;
            this.collectionsRepositoryFactory = collectionsRepositoryFactory;
        }

        public void Share(SeriesRecord collection)
        {
        }

        public void Open(SeriesRecord collection)
        {
        }

        public void Remove(SeriesRecord collection)
        {
        }

        public void Edit(SeriesRecord collection)
        {
        }

        public void EditAccessMode(SeriesRecord collection)
        {
            this.UpdateAccessMode(collection);
        }

        private void UpdateAccessMode(SeriesRecord collection)
        {
        }

        public void Create(IEnumerable<BookDetails> items)
        {
            // Reuses the sequence when it is already an array and otherwise enumerates it once, so
            // the Any check and later work don't walk the source twice; a null argument makes
            // ToArray throw ArgumentNullException.
            BookDetails[] myItems = items as BookDetails[] ?? items.ToArray();

            if (!myItems.Any())
            {
                return; // Exit: We have nothing to do here.
            }
        }

        private string FormatName(string name)
        {
            return name;
        }

        protected void HandleError(Action retry, Exception error, ProgressReporting.OperationStatusModel status, LoadStates.LoadState state = LoadStates.LoadState.Error)
        {
        }

        protected bool CanCancel()
        {
            return false;
        }

        private sealed class CollectionLoadState
        {
            public ISelectionState navVM;
            public CollectionGroup myColsGroup;
            public SeriesSharingItem collectionVM;
            public CollectionManager owner;
            public SeriesRecord item;

            public bool FilterItem(SeriesSharingItem i)
            {
                // Matches by Src.Id rather than by reference, so any view model whose source has
                // the same Id as the record passes.
                return i.Src.Id == this.item.Id;
            }

            public void OnLoaded(IEnumerable<CollectionResult> results)
            {
                // A closed record skips every update, leaving the view model's previous name and
                // description in place.
                if (this.item.IsClosed)
                {
                    return; // Exit
                }

                this.collectionVM.Desc = this.item.Description;
                this.collectionVM.Name = this.owner.FormatName(this.item.Name);

                // Raised only after Desc and Name are set, so listeners reading ItemsOrdered see
                // the new values.
                this.navVM.OnPropertyChanged(nameof(this.navVM.ItemsOrdered));

                this.collectionVM.Headline.Update();
            }

            public void OnLoadFailed(Exception error)
            {
            }

            public void OnLoadCompleted()
            {
            }
        }

        private sealed class BlankNameFilter
        {
            public string blankName;

            public bool IsBlank(SeriesRecord i)
            {
                // Uses string ==, an ordinal comparison, so a name that differs only in casing
                // does not count as blank.
                return i.Name == this.blankName;
            }
        }
    }
}
