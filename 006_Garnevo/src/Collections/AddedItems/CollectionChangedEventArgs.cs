using System;
using System.Collections.Generic;
using Notifications;

namespace Collections.AddedItems
{
    /// <summary>
    /// Argument of the event fired when items are added to a collection
    /// </summary>
    internal class ItemsAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Items added to the collection
        /// </summary>
        public IEnumerable<NoticeBase> AddedItems { get; private set; }

        /// <summary>
        /// Construct a new ItemsAddedEventArgs object
        /// </summary>
        /// <param name="newItems">The items added to the collection</param>
        public ItemsAddedEventArgs(IEnumerable<NoticeBase> newItems)
        {
            // The sequence is kept as passed, without a copy or null check, so a null argument
            // leaves AddedItems null. A lazily evaluated sequence is re-run each time a listener
            // enumerates it.
            AddedItems = newItems;
        }
    }
}

namespace Collections.RemovedItems
{
    /// <summary>
    /// Argument of the event fired when items are removed from a collection
    /// </summary>
    internal class ItemsRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// Items removed from the collection
        /// </summary>
        public IEnumerable<NoticeBase> RemovedItems { get; private set; }

        /// <summary>
        /// Construct a new ItemsRemovedEventArgs object
        /// </summary>
        /// <param name="removedItems">The items removed from the collection</param>
        public ItemsRemovedEventArgs(IEnumerable<NoticeBase> removedItems)
        {
            // The reference is stored as given, so RemovedItems is null when null is passed. Each
            // listener that enumerates a deferred query re-evaluates it.
            RemovedItems = removedItems;
        }
    }
}
