/*
 * Keeps one series' link data, owner, sharing option, reader members and editor ids.
 * ApplySeriesInfo merges a SeriesInfo into it: basic fields are overwritten, except that a null id
 * or name keeps the old value. Readers and editors are only added when their id is not already
 * present, and older reader entries that share an id are then pruned. ApplyUpdate hands both lists
 * to a catalog item's Serialize. The array accessors return fresh arrays, so callers cannot change
 * the lists through them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Definitions;
using Garnevo.Utilities.WebRefs.Publ;
using Shared.Entities;

namespace ItemCollections
{
    internal class SeriesRecord : EntityBase
    {

        #region Fields

        /// <summary>
        /// Readers are matched by Id: PopulateReaders skips ids already held, and
        /// RemoveOutdatedReaders keeps only the latest entries for an id.
        /// </summary>
        private readonly List<Member> _readers;
        private readonly List<int> _editors;
        private string _urlSlug;
        private string _urlText;
        private int? _ownerId;
        private DateTime _publishDate;
        private DateTime _creationDate;
        private DateTime _modifiedDate;
        private Garnevo.Utilities.WebRefs.Publ.SeriesSharing _shareOption;

        #endregion Fields

        #region Properties

        public string UrlId { get; private set; }

        public string UrlName { get; private set; }

        public int? Owner { get; private set; }

        public DateTime GetPublishDate()
        {
            return _publishDate;
        }
        private void SetPublishDate(DateTime value)
        {
            _publishDate = value;
        }
        public DateTime ModificationDate { get; private set; }
        public DateTime DeletionDate { get; private set; }

        public Garnevo.Utilities.WebRefs.Publ.SeriesSharing ShareOption { get; private set; }

        public Member[] Readers
        {
            get
            {
                return _readers.ToArray();
            }
        }
        public int[] GetEditorIds()
        {
            return _editors.ToArray();
        }
        public string GetUrlSlug()
        {
            return _urlSlug;
        }
        public string GetUrlText()
        {
            return _urlText;
        }
        public string Url
        {
            get
            {
                return null;
            }
        }

        #endregion Properties

        #region Methods

        public void ApplySeriesInfo(SeriesInfo info, DataParts dataParts)
        {
            // The prune runs after both merges, so it compares the combined reader list.
            PopulateBasicInfo(info);
            PopulateReaders(info.Readers);
            PopulateEditors(info.Editors);
            RemoveOutdatedReaders();
            Owner = info.Owner;
            _ownerId = null;
            _shareOption = info.ShareOption;
            ShareOption = info.ShareOption;
        }

        public void ApplyUpdate(SeriesCatalog.SeriesItem item)
        {
            item.Serialize(_readers);
            item.Serialize(_editors);
        }

        private void PopulateBasicInfo(SeriesInfo info)
        {
            // The ?? keeps the previous value when the incoming one is null; for example, UrlId
            // "a1" with a null info.Id stays "a1".
            UrlId = info.Id ?? UrlId;
            UrlName = info.Name ?? UrlName;
            _creationDate = info.CreationDate;
            _modifiedDate = info.ModifiedDate;
            _urlText = info.DownloadPath;
            _urlSlug = info.UrlName;
            // The marker is only added when an id exists; for example, UrlId "a1" with Hidden set
            // becomes "a1&hidden".
            if (info.Hidden && UrlId != null)
                UrlId += "&hidden";
        }

        private void PopulateReaders(IEnumerable<ReaderBaseInfo> readers)
        {
            // Where is evaluated while _readers grows, so an id repeated within the input is added
            // only once.
            foreach (
                ReaderBaseInfo readerInfo in
                    readers.ToList().Where(readerInfo => _readers.All(reader => reader.Id != readerInfo.Id)))
            {
                _readers.Add(
                    new Member(readerInfo.Id, readerInfo.LastName, readerInfo.FirstName, readerInfo.Email));
            }
        }

        private void PopulateEditors(IEnumerable<int> editors)
        {
            // The same lazy check applies here: a repeated editor id in the input is stored once,
            // and ids already held are skipped.
            foreach (int editor in editors.Where(editor => _editors.All(id => id != editor)))
            {
                _editors.Add(editor);
            }
        }
        private void RemoveOutdatedReaders()
        {
            // A reader is removed when another reader with an equal Id has a strictly later
            // ModificationDate. For id 5 at times t1 < t2, the t1 entry goes; entries with equal
            // times are all kept.
            _readers.RemoveAll(readerRemCandidate =>
                _readers.Any(
                    readerReplaCandidate =>
                        Equals(readerReplaCandidate.Id,
                            readerRemCandidate.Id) &&
                        DateTime.Compare(readerReplaCandidate.ModificationDate,
                            readerRemCandidate.ModificationDate) > 0));
        }
        /// <summary>
        /// Builds a Member from the same four ReaderInfo fields that PopulateReaders reads from
        /// ReaderBaseInfo.
        /// </summary>
        private static Member CreateMember(ReaderInfo info)
        {
            return new Member(info.Id, info.LastName, info.FirstName, info.Email);
        }

        #endregion Methods
    }
}
