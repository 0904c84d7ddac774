/*
 * Base for PeriodicalItem, PodcastItem and SharedBookItem. It extends MediaItem with an int array
 * Values and an index field that subclasses can read.
 */
using App.Books2;
using Media3;
using System;

namespace Indexing2
{
    internal class IndexedItem: MediaItem
    {
        protected readonly int index;
        private int[] _values;
        /// <summary>
        /// Protected, so only subclasses can create instances; the name passes straight through to
        /// MediaItem.
        /// </summary>
        protected IndexedItem(string name) : base(name)
        {
        }
        public int[] Values
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public override Uri IconUri
        {
            get
            {
                return null;
            }
        }
        public override bool Matches(BookDetails details)
        {
            return true;
        }
    }
}
