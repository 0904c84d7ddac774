/*
 * A refreshable list of publication item view models with search, selection and column visibility
 * settings. It holds a search query alongside a ListCollectionView of found items, and it raises
 * events when the selection changes or when column states must be reloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using App.Commands.Base;
using Display;
using FileListColumns;
using Library.Items;
using Lifecycle;
using Media3;

namespace ItemSelection
{
    internal interface ISelectableList : IRefreshable
    {
        ITypedItem State { get; set; }

        MediaItem SelectedScope { get; set; }

        IEnumerable<PublicationItemViewModel> Items { get; }

        event EventHandler ColumnStatesReloadRequested;

        event EventHandler SelectionChanged;

        string SearchQuery { get; set; }

        ListCollectionView FoundItems { get; }

        ColumnVisibilitySettings DisplaySettings { get; }

        bool IsSearchActive();

        /// <summary>
        /// IsAllSelected can be set, while IsSelectAllEnabled and IsAnySelected can only be read;
        /// SelectedItems gives the chosen view models.
        /// </summary>
        bool IsAllSelected { get; set; }

        bool IsSelectAllEnabled { get; }

        bool IsAnySelected { get; }

        IEnumerable<PublicationItemViewModel> SelectedItems { get; }

        void Reload2();

        void ResetSearch();

        CommandProviderBase ContextMenu { get; set; }

        /// <summary>
        /// Items can be cleared, or added one at a time or as a range; PropertyChanged is declared
        /// here as a plain event.
        /// </summary>
        void Clear();

        void Add(PublicationItemViewModel item);

        void AddRange(IEnumerable<PublicationItemViewModel> itemsToAdd);

        event PropertyChangedEventHandler PropertyChanged;
    }
}
