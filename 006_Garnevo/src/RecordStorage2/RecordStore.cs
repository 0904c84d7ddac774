using System;
using System.IO;
using Garnevo.Utilities.XmlSerialization;

using System.Collections.Generic;
using System.Linq;
using AddressBook;
using AddressBook2;
using App.Records;
using Notifications9;
using Records;

namespace RecordStorage2
{
    internal partial class RecordStore : IRecordStore
    {
        #region Migrations
        /// <summary>
        /// Each entry upgrades a store loaded from an older file to its Version; the version 2 step
        /// changes nothing.
        /// </summary>
        private static readonly List<ChangeNotifier> AddressBookMigrations = new List<ChangeNotifier>
        {
            new ChangeNotifier
            {
                Version = 2,
                Change = (addressBook) =>
                {
                }
            }
        };

        /// <summary>
        /// Save always writes this number, so it should match the highest Version in
        /// AddressBookMigrations or a reloaded file would be migrated again.
        /// </summary>
        private const int CurrentVersion = 2;
        #endregion

        #region Fields
        private int version;

        private List<AddressBookEntry> records;

        private List<AddressBookGroup> groups;
        #endregion

        #region Properties
        public List<AddressBookEntry> Records
        {
            get { return records; }
            set { records = value; }
        }

        public List<AddressBookGroup> Groups
        {
            get { return groups; }
            set { groups = value; }
        }
        #endregion

        /// <summary>
        /// Retrieve all the address book records.
        /// </summary>
        /// <returns>
        /// IEnumerable of AddressBookEntry
        /// </returns>
        public IEnumerable<AddressBookEntry> GetAll()
        {
            return Records;
        }

        /// <summary>
        /// Retrieve the address book records belonging to the specified group.
        /// </summary>
        /// <param name="group">
        /// Group going to be matched.
        /// </param>
        /// <returns>
        /// IEnumerable of AddressBookEntry
        /// </returns>
        public IEnumerable<AddressBookEntry> Find(AddressBookGroup group)
        {
            // The group holds record ids, not records; ids with no matching record are skipped.
            return Records.Where(rec => group.Entries.Contains(rec.ID));
        }

        /// <summary>
        /// Search for an address book record matching the specified id.
        /// </summary>
        /// <param name="id">
        /// Id going to be matched.
        /// </param>
        /// <returns>
        /// An AddressBookEntry.
        /// </returns>
        public AddressBookEntry GetById(Guid id)
        {
            return Records.FirstOrDefault(rec => rec.ID == id);
        }

        /// <summary>
        /// Search for the address book records whose name contains the specified query.
        /// </summary>
        /// <param name="query">
        /// Text going to be matched.
        /// </param>
        /// <returns>
        /// IEnumerable of AddressBookEntry
        /// </returns>
        public IEnumerable<AddressBookEntry> FindByName(string query)
        {
            // Matching is case-sensitive and ordinal; records without a name never match. A null
            // query throws once the sequence is enumerated.
            return Records.Where(rec => !string.IsNullOrEmpty(rec.Name) && rec.Name.Contains(query));
        }

        /// <summary>
        /// Retrieve all the address book groups.
        /// </summary>
        /// <returns>
        /// IEnumerable of AddressBookGroup
        /// </returns>
        public IEnumerable<AddressBookGroup> GetGroups()
        {
            return Groups;
        }

        /// <summary>
        /// Search for an address book group matching the specified name.
        /// </summary>
        /// <param name="name">
        /// Name going to be matched.
        /// </param>
        /// <returns>
        /// An AddressBookGroup.
        /// </returns>
        public AddressBookGroup GetGroup(string name)
        {
            // Name comparison is case-sensitive; a group with a null Name throws here.
            return Groups.FirstOrDefault(g => g.Name.Equals(name));
        }

        /// <summary>
        /// Add a new address book record.
        /// </summary>
        /// <param name="name">Name of the record.</param>
        /// <param name="email">E-mail address of the record.</param>
        /// <returns>The added AddressBookEntry.</returns>
        public AddressBookEntry AddRecord(string name, string email)
        {
            // A new Guid is issued on each call, so adding the same name and email twice gives two
            // distinct records.
            var record = new AddressBookEntry { ID = Guid.NewGuid(), Name = name, Email = email };
            Records.Add(record);
            return record;
        }

        /// <summary>
        /// Replace the address book records.
        /// </summary>
        /// <param name="records">Records going to be kept.</param>
        public void SetRecords(IEnumerable<AddressBookEntry> records)
        {
            // ToList copies the sequence, so later changes to the caller's collection do not reach
            // the store.
            Records = records.ToList();
        }

        /// <summary>
        /// Add a new address book group.
        /// </summary>
        /// <param name="name">Name of the group.</param>
        /// <returns>The added AddressBookGroup.</returns>
        public AddressBookGroup AddGroup(string name)
        {
            // Nothing checks for an existing group of the same name; GetGroup returns the first
            // match.
            var group = new AddressBookGroup { Name = name };
            Groups.Add(group);
            return group;
        }

        /// <summary>
        /// Replace the address book groups.
        /// </summary>
        /// <param name="groups">Groups going to be kept.</param>
        public void SetGroups(IEnumerable<AddressBookGroup> groups)
        {
            Groups = groups.ToList();
        }

        /// <summary>
        /// Clears the records.
        /// </summary>
        public void Clear()
        {
            // Only records are cleared; groups keep their record ids.
            Records.Clear();
        }

        /// <summary>
        /// Save the address book.
        /// </summary>
        public void Save()
        {
            // The whole book is written with the current version, replacing the file at
            // PersistancePath.
            XmlFileSerializer.Save(new AddressBookContainer
            {
                Version = CurrentVersion,
                Records = records,
                Groups = groups
            }, PersistancePath);
        }

        /// <summary>
        /// Load the last saved address book.
        /// </summary>
        private AddressBookContainer Load()
        {
            var container = File.Exists(PersistancePath) ? XmlFileSerializer.Load<AddressBookContainer>(PersistancePath) : null;

            // A null result from deserialization becomes an empty book, so Records and Groups are
            // never null after loading.
            if (container == null)
                container = new AddressBookContainer { Groups = new List<AddressBookGroup>(), Records = new List<AddressBookEntry>() };

            return container;
        }

        /// <summary>
        /// Apply the migrations newer than the loaded version.
        /// </summary>
        private void Migrate()
        {
            // Only migrations newer than the loaded version run, lowest first, so each step sees
            // the result of the one before; a file saved at CurrentVersion runs none.
            foreach (var migration in AddressBookMigrations.Where(m => m.Version > version).OrderBy(m => m.Version))
            {
                migration.Change(this);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RecordStore()
        {
            // Fields are filled from the container before Migrate runs, because migrations act on
            // this store, not on the container.
            var container = Load();

            // A container without a saved version keeps the int default of 0, so every migration
            // runs.
            version = container.Version;
            Groups = container.Groups;
            Records = container.Records;

            Migrate();
        }
    }
}
