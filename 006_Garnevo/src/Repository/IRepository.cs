/*
 * A store of local project info keyed by Guid. Projects are added by path, with an optional data
 * version and a replace flag, and they can be removed or checked for a version.
 */
using System;
using System.Collections.Generic;
using ProjectData;

namespace Repository
{
    internal interface IRepository
    {
        IEnumerable<LocalProjectInfo> GetAll();

        LocalProjectInfo Get(Guid id);

        void Add(string path, int? dataVersion = null, bool replace = false);

        bool Remove(Guid id);

        bool HasVersion(Guid id, int version);

        /// <summary>
        /// Clear saves by default; pass false to skip saving.
        /// </summary>
        void Clear(bool save = true);

        void Save();
    }
}
