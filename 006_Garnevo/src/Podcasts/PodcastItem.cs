/*
 * An IndexedItem whose Matches override accepts every BookDetails and whose IconUri override
 * returns null. Its name is handed through to MediaItem.
 */
using App.Books2;
using Indexing2;
using System;
namespace Podcasts
{
    internal class PodcastItem: IndexedItem
    {
        public PodcastItem(string name) : base(name)
        {
        }
        public override bool Matches(BookDetails details)
        {
            return true;
        }
        public override Uri IconUri
        {
            get
            {
                return null;
            }
        }
    }
}
