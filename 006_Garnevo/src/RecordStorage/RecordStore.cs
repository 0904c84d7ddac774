/*
 * Holds project records in a Guid-keyed dictionary supplied through SetRecordMap, and serves them
 * through IRepository by reading the dictionary's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProjectData;
using Repository;
namespace RecordStorage {
    internal class RecordStore : IRepository {
        #region Fields

        /// <summary>
        /// Stays null until SetRecordMap runs, so GetAll and Get need that call first.
        /// </summary>
        private Dictionary<Guid, LocalProjectInfo> _records;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the dictionary itself, so changes made through it are seen by the store.
        /// </summary>
        public Dictionary<Guid, LocalProjectInfo> GetRecordMap() {
            return _records;
        }

        public void SetRecordMap(Dictionary<Guid, LocalProjectInfo> value) {
            _records = value;
        }

        public IEnumerable<LocalProjectInfo> GetAll() {
            return _records.Values;
        }

        #endregion

        #region Methods

        public LocalProjectInfo Get(Guid id) {
            // Scans the values by ProjectId rather than looking up the key, and yields the default
            // when no record matches.
            return GetAll().FirstOrDefault(record => record.ProjectId == id);
        }

        public void Add(string filePath, int? dataVersion = null, bool replace = false) {
        }

        public bool Remove(Guid id) {
            return true;
        }

        public bool HasVersion(Guid id, int version) {
            return true;
        }

        public void Clear(bool save = true) {
        }

        public void Save() {
        }

        private bool TryAdd(string filePath, DateTime date, int? dataVersion, bool replace = false) {
            return true;
        }

        private void Load() {
        }

        private static bool IsValid(LocalProjectInfo record) {
            return true;
        }

        private static bool IsVersion(LocalProjectInfo record, int version) {
            return true;
        }

        public RecordStore()
        {
        }

        #endregion
    }
}
