namespace Ui.SearchableSelection
{

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Data;

    using App.Commands.Base;
    using App.Expressions;
    using BookColumns;
    using Display;
    using FileListColumns;
    using ItemSelection;
    using Library.Items;
    using Lifecycle;
    using Media3;

    using Garnevo.Publisher2.Framework;

    /// <summary>
    /// Defines a searchable and selectable list of <see cref="PublicationItemViewModel"/> items.
    /// </summary>
    internal class SearchableItemList : CommandBindingHostBase, ISelectableList, IRefreshable
    {
        #region fields
        private MediaItem scope;
        private ITypedItem state;
        private bool isRefreshFromCode;

        /// <summary>
        /// Occurs when the model needs the column states to be reloaded.
        /// </summary>
        public event EventHandler ColumnStatesReloadRequested = delegate { };

        /// <summary>
        /// Occurs when the selection has changed.
        /// </summary>
        public event EventHandler SelectionChanged = delegate { };

        private readonly ObservableCollection<PublicationItemViewModel> items;
        private ListCollectionView foundItems;
        private string searchQuery;

        /// <summary>
        /// These argument objects are static and shared by all instances, so a change notification
        /// allocates nothing.
        /// </summary>
        public static readonly PropertyChangedEventArgs SearchQueryChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.SearchQuery);
        public static readonly PropertyChangedEventArgs StateChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.State);

        private ColumnVisibilitySettings displaySettings;

        public static readonly PropertyChangedEventArgs DisplaySettingsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.DisplaySettings);
        public static readonly PropertyChangedEventArgs SelectedScopeChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.SelectedScope);

        private bool isSelectAllEnabled;

        public static readonly PropertyChangedEventArgs IsSelectAllEnabledChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.IsSelectAllEnabled);
        public static readonly PropertyChangedEventArgs IsAllSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.IsAllSelected);

        private bool isAllSelected;
        private bool isAnySelected;

        public static readonly PropertyChangedEventArgs IsAnySelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.IsAnySelected);

        private bool isEmpty;

        public static readonly PropertyChangedEventArgs IsEmptyChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.IsEmpty);

        private bool isNothingFound;

        public static readonly PropertyChangedEventArgs IsNothingFoundChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.IsNothingFound);

        public static readonly PropertyChangedEventArgs ContextMenuChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemList>(x => x.ContextMenu);

        private CommandProviderBase contextMenu;
        private IEnumerable<PublicationItemViewModel> selectedItems;
        private bool isSearchActive;
        #endregion

        public SearchableItemList()
        {
            items = new ObservableCollection<PublicationItemViewModel>();
            // The view wraps the live collection, so later Add, AddRange and Clear calls show up
            // in FoundItems without rebuilding the view.
            foundItems = new ListCollectionView(items);
        }

        /// <summary>
        /// Gets the collection of available <see cref="PublicationItemViewModel"/> items.
        /// </summary>
        public IEnumerable<PublicationItemViewModel> Items
        {
            get { return items; }
        }

        /// <summary>
        /// Gets the collection of found <see cref="PublicationItemViewModel"/> items.
        /// </summary>
        public ListCollectionView FoundItems
        {
            get { return foundItems; }
        }

        /// <summary>
        /// Gets the selected <see cref="PublicationItemViewModel"/> items.
        /// </summary>
        public IEnumerable<PublicationItemViewModel> SelectedItems
        {
            get { return selectedItems; }
            // Only SelectedItems_Changed assigns this. It stays null until that method first runs.
            private set { selectedItems = value; }
        }

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        public string SearchQuery
        {
            get { return searchQuery; }
            set
            {
                // Every assignment raises PropertyChanged, even when the new text equals the old
                // one. Setting the text does not refilter FoundItems; Refresh does that.
                searchQuery = value;
                onPropertyChanged(SearchQueryChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the current state.
        /// </summary>
        public ITypedItem State
        {
            get { return state; }
            set
            {
                // There is no equality check, so assigning the same state still raises a
                // notification.
                state = value;
                onPropertyChanged(StateChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the display settings.
        /// </summary>
        public ColumnVisibilitySettings DisplaySettings
        {
            get { return displaySettings; }
            set
            {
                displaySettings = value;
                onPropertyChanged(DisplaySettingsChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets the selected scope.
        /// </summary>
        public MediaItem SelectedScope
        {
            get { return scope; }
            set
            {
                // Changing the scope only notifies listeners; the item list and the view are left
                // as they are.
                scope = value;
                onPropertyChanged(SelectedScopeChangedArgs);
            }
        }

        /// <summary>
        /// Gets a value that indicates if the select all action is enabled.
        /// </summary>
        public bool IsSelectAllEnabled
        {
            get { return isSelectAllEnabled; }
            private set
            {
                isSelectAllEnabled = value;
                onPropertyChanged(IsSelectAllEnabledChangedArgs);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates if all items are selected.
        /// </summary>
        public bool IsAllSelected
        {
            get { return isAllSelected; }
            set
            {
                // This flag is stored as given and is not checked against the items' IsSelected
                // values.
                isAllSelected = value;
                onPropertyChanged(IsAllSelectedChangedArgs);
            }
        }

        /// <summary>
        /// Gets a value that indicates if any item is selected.
        /// </summary>
        public bool IsAnySelected
        {
            get { return isAnySelected; }
            private set
            {
                isAnySelected = value;
                onPropertyChanged(IsAnySelectedChangedArgs);
            }
        }

        /// <summary>
        /// Gets a value that indicates if no items are found.
        /// </summary>
        public bool IsEmpty
        {
            get { return isEmpty; }
            private set
            {
                isEmpty = value;
                onPropertyChanged(IsEmptyChangedArgs);
            }
        }

        /// <summary>
        /// Gets a value that indicates if the search result has no items.
        /// </summary>
        public bool IsNothingFound
        {
            get { return isNothingFound; }
            private set
            {
                isNothingFound = value;
                onPropertyChanged(IsNothingFoundChangedArgs);
            }
        }

        /// <summary>
        /// Clears the model to its intital state.
        /// </summary>
        public void Clear()
        {
            // Only the items are removed. The search text, scope, display settings, selection
            // flags and SelectedItems keep their values.
            items.Clear();
        }

        /// <summary>
        /// Adds a <see cref="PublicationItemViewModel"/> item to the model.
        /// </summary>
        /// <param name="item"> The <see cref="PublicationItemViewModel"/> item to add.</param>
        public void Add(PublicationItemViewModel item)
        {
            // Each added item raises CollectionChanged on the collection and updates the view. A
            // null item is accepted and stored.
            items.Add(item);
        }

        /// <summary>
        /// Adds the <see cref="PublicationItemViewModel"/> items to the model.
        /// </summary>
        /// <param name="itemsToAdd">Collection of <see cref="PublicationItemViewModel"/> items to add.</param>
        public void AddRange(IEnumerable<PublicationItemViewModel> itemsToAdd)
        {
            // Items are added one at a time, so a range of N items raises N collection
            // notifications. A null argument throws when it is enumerated, and items added before
            // a failure stay in the list.
            foreach (var item in itemsToAdd)
            {
                items.Add(item);
            }
        }

        public void Reload2()
        {
        }

        public void DeselectAll()
        {
        }

        private void textBoxSearch_TextChanged()
        {
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        protected override void onPropertyChanged(PropertyChangedEventArgs e)
        {
            base.onPropertyChanged(e);
        }

        private void itemPropertyChanged(object item, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Occurs when the <see cref="SelectedItems"/> has changed.
        /// </summary>
        private void SelectedItems_Changed()
        {
            // Where is lazy: SelectedItems re-reads IsSelected each time it is enumerated, so it
            // reflects the flags at read time rather than at this call.
            var newSelectedItems = Items.Where(x => x.IsSelected);

            // The comparison is by reference, and each Where call returns a new query object.
            if (SelectedItems == newSelectedItems) return;

            // The stored value is the query itself, not a snapshot list.
            SelectedItems = newSelectedItems;

            // notify change.
            SelectionChanged?.Invoke(this, new EventArgs());
        }

        protected override void InvokeHandler(Delegate onEvent, params object[] args)
        {
            base.InvokeHandler(onEvent, args);
        }

        /// <summary>
        /// Updates state properties for the <see cref="FoundItems"/> collection.
        /// </summary>
        private void UpdateFoundItemsState()
        {
        }

        /// <summary>
        /// Gets or sets the context menu command provider.
        /// </summary>
        public CommandProviderBase ContextMenu
        {
            get { return contextMenu; }
            set
            {
                contextMenu = value;
                onPropertyChanged(ContextMenuChangedArgs);
            }
        }

        /// <summary>
        /// Gets the presenter used to maintain column visibility.
        /// </summary>
        public BookColumnsPresenter ColumnPicker
        {
            get;
        }

        /// <summary>
        /// Gets a value that indicates if a search is active.
        /// </summary>
        public bool IsSearchActive
        {
            get { return isSearchActive; }
            // The setter raises no change notification.
            private set { isSearchActive = value; }
        }

        public void Reload()
        {
        }

        public void Refresh(object parameter = null)
        {
            // The view re-runs its filter and sorting over all items. The parameter is not used.
            foundItems.Refresh();
        }

        private void textBoxSearch_GotFocus()
        {
        }

        /// <summary>
        /// Gets a value that indicates if the specified item is to be included in the collection of found items.
        /// </summary>
        /// <param name="item">The item to evaluate.</param>
        /// <returns>A value that indicates if the item is to be included.</returns>
        private bool FilterItems(object item)
        {
            return true;
        }

        private void This_ColumnStatesReloadRequested(object sender, EventArgs e)
        {
        }

        bool ISelectableList.IsSearchActive()
        {
            return IsSearchActive;
        }

        /// <summary>
        /// Clears the search text and shows all items again.
        /// </summary>
        public void ResetSearch()
        {
            SearchQuery = string.Empty;
            IsSearchActive = false;
            Refresh();
        }
    }
}
