/*
 * Pairs an ObjectKey identifier with a sequence of BookDetails, both exposed through properties
 * with private setters. It is the payload carried by StoreRegistry's Featured, Recent, Popular and
 * Archived hubs.
 */
using App.Books2;
using Sharing.Keys;
using System.Collections.Generic;
namespace Publishing5
{
    internal class PublicationSet
    {
        private IEnumerable<BookDetails> _publications;
        private ObjectKey _identifier;
        public IEnumerable<BookDetails> Publications
        {
            get
            {
                return null;
            }
            private set
            {
            }
        }
        public ObjectKey Identifier
        {
            get
            {
                return null;
            }
            private set
            {
            }
        }
        public PublicationSet(ObjectKey identifier, IEnumerable<BookDetails> publications)
        {
        }
    }
}
