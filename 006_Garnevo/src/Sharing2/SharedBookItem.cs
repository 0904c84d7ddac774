/*
 * An IndexedItem whose IconUri override returns null and whose Matches override accepts every
 * BookDetails. Its name is handed through to MediaItem.
 */
using App.Books2;
using Indexing2;
using System;
namespace Sharing2
{
    internal class SharedBookItem: IndexedItem
    {
        public SharedBookItem(string name) : base(name)
        {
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
