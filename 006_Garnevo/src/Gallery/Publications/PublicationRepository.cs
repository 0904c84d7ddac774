/*
 * Keeps publications in memory alongside a parallel list of their XML file paths, plus a list of
 * acknowledged keys. Every method that adds or removes publications updates both lists together.
 * Queries filter by template id or by a media item's Matches predicate, and Clear feeds such a
 * query back into Remove.
 */
namespace Gallery.Publications
{
    using Media3;
    using Sharing.Keys;
    using App.Books2;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Collections.Generic;

    internal class PublicationRepository
    {
        private List<string> filePaths;
        private List<BookDetails> publications;
        private List<ObjectKey> acknowledgedKeys;

        public IEnumerable<BookDetails> Publications => this.publications;

        public bool Acknowledged(ObjectKey key) => this.acknowledgedKeys.Contains(key);

        /// <summary>
        /// True adds the key only when it is missing, which avoids duplicates; false removes it and
        /// does nothing if it is absent.
        /// </summary>
        public void Update(ObjectKey key, bool acknowledged)
        {
            if (!acknowledged)
                this.acknowledgedKeys.Remove(key);
            else if (!this.acknowledgedKeys.Contains(key))
                this.acknowledgedKeys.Add(key);
        }

        public void Remove(IEnumerable<BookDetails> publications)
        {
            this.publications.RemoveAll(i => publications.Contains(i));

            // Removes every path equal to any removed publication's XmlFilePath, including
            // duplicate entries.
            this.filePaths.RemoveAll(filePath => publications.Any(p => p.XmlFilePath == filePath));
        }

        public void Add(IEnumerable<BookDetails> publications)
        {
            foreach (var publication in publications)
            {
                this.publications.Add(publication);
                this.filePaths.Add(publication.XmlFilePath);
            }
        }

        public void Remove(BookDetails publication)
        {
            // List.Remove drops only the first equal entry, so a publication added twice by Add
            // leaves one copy.
            this.publications.Remove(publication);
            this.filePaths.Remove(publication.XmlFilePath);
        }

        public void Attach(BookDetails publication)
        {
            if (this.publications.Contains(publication))
                return;

            this.publications.Add(publication);
            this.filePaths.Add(publication.XmlFilePath);
        }

        public void AttachAll(IEnumerable<BookDetails> publications)
        {
            foreach (var publication in publications)
                this.Attach(publication);
        }

        /// <summary>
        /// Returns null when no publication has the id.
        /// </summary>
        public BookDetails Get(int id) => this.publications.FirstOrDefault(i => i.TemplateId == id);

        /// <summary>
        /// ToList snapshots the matches first, because Remove enumerates its argument while pruning
        /// this same list.
        /// </summary>
        public void Clear(MediaItem scope) => this.Remove(this.Get(scope).ToList());

        public IEnumerable<BookDetails> Get(MediaItem scope) => this.publications.Where(i => scope.Matches(i));

        public PublicationRepository()
        {
            this.filePaths = new List<string>();
            this.publications = new List<BookDetails>();
            this.acknowledgedKeys = new List<ObjectKey>();
        }
    }
}
