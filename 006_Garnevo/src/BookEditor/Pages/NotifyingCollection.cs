using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace BookEditor.Pages
{
    /// <summary>
    /// A view over a list of items that announces each item's data before the item is removed
    /// (PageListViewModel.FilterRemovePagesAt); changes go to the list it wraps.
    /// </summary>
    internal class NotifyingCollection<T> : Collection<T>
    {
        public NotifyingCollection(IList<T> items) : base(items)
        {
        }

        public event EventHandler<NotifyingCollectionEventArgs> AnyItemRemoving;

        protected override void RemoveItem(int index)
        {
            var handler = AnyItemRemoving;
            if (handler != null)
                handler(this, new NotifyingCollectionEventArgs(DataOf(this[index])));
            base.RemoveItem(index);
        }

        /// <summary>
        /// The data an item stands for; the item itself unless a subclass says otherwise.
        /// </summary>
        protected virtual object DataOf(T item)
        {
            return item;
        }

        public NotifyingCollection<T> GetCollection()
        {
            return this;
        }

        public IEnumerable<object> GetDataCollection()
        {
            return this.Select(DataOf).ToList();
        }

        /// <summary>
        /// The pages among the data, by id.
        /// </summary>
        public PageIdCollection GetIDCollection()
        {
            return new PageIdCollection(GetDataCollection().OfType<BookPage>());
        }
    }

    internal class NotifyingCollectionEventArgs : EventArgs
    {
        public NotifyingCollectionEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; private set; }
    }

    /// <summary>
    /// Pages by id, with the highest id referenced elsewhere (0 when none is known).
    /// </summary>
    internal class PageIdCollection : List<BookPage>
    {
        public int _Referenced_Max_ID;

        public PageIdCollection(IEnumerable<BookPage> pages) : base(pages)
        {
        }
    }
}
