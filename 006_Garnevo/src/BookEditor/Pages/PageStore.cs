using System;
using System.Collections.Generic;
using Domain.Events;
using SchemaElements;

namespace PageStorage
{
    /// <summary>
    /// The items of a page (its BookPage's, shown by PageThumbnails.PageThumbnailViewModel): the
    /// schema elements the content editor puts on it, saved with the page. An item added, changed
    /// or removed tells the page that its content changed.
    /// </summary>
    internal class PageStore
    {
        private readonly List<SchemaElement> items = new List<SchemaElement>();
        private readonly Action changed;

        public PageStore(Action changed)
        {
            this.changed = changed;
        }

        public IEnumerable<SchemaElement> Items
        {
            get { return items; }
        }

        public void Add(SchemaElement item)
        {
            items.Add(item);
            item.Changed += OnItemChanged;
            changed();
        }

        public void Remove(SchemaElement item)
        {
            if (!items.Remove(item))
                return;
            item.Changed -= OnItemChanged;
            changed();
        }

        /// <summary>
        /// Takes the items the page was saved with in place of those it holds; no change is told.
        /// </summary>
        public void Load(IEnumerable<SchemaElement> stored)
        {
            foreach (SchemaElement item in items)
                item.Changed -= OnItemChanged;
            items.Clear();
            foreach (SchemaElement item in stored)
            {
                items.Add(item);
                item.Changed += OnItemChanged;
            }
        }

        private void OnItemChanged(object sender, ValueChangedEventArgs e)
        {
            changed();
        }
    }
}
