/*
 * Import profiles are stored once per settings hash, and ids of profiles with equal settings are
 * folded into the stored one. Add, also reached through the profile indexer, stores new settings,
 * records id mappings for duplicates and always returns the id to use. The id indexer searches
 * stored ids first, then mapped ones. Save writes the stored profiles to XML, and enumeration
 * yields hash-profile pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.Data.ImportProfiles;
using Garnevo.Utilities.XmlSerialization;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ProjectImportProfiles")]
internal partial class ImportProfileCollection : IEnumerable
{
    public ImportProfileCollection()
    {
        idMappings = new Dictionary<string, string>();
        profiles = new Dictionary<int, ImportProfileBase>();
    }

    public ImportProfileBase this[string id]
    {
        get
        {
            IdLookup lookup = new IdLookup();
            lookup.Id = id;
            lookup.Owner = this;

            // Own ids are tried before ids reached through idMappings; SingleOrDefault throws if
            // more than one profile matches either test.
            return profiles.Values.SingleOrDefault(lookup.MatchesId) ?? profiles.Values.SingleOrDefault(lookup.MatchesMappedId);
        }
    }

    public string this[ImportProfileBase profile]
    {
        // Reading this indexer calls Add, so it registers the profile when its settings are new.
        get { return Add(profile); }
    }

    public string Add(ImportProfileBase profile)
    {
        // Example: profile a with settings hash 7 is stored and "a" is returned; profile b with
        // equal settings is not stored, b is mapped to a, and "a" is returned again.
        int hash = profile.GetSettingsHash();

        if (!profiles.ContainsKey(hash))
        {
            // A new profile whose Id is already used by a stored profile gets a new GUID so it
            // does not collide with it.
            if (profiles.Values.Count(i => i.Id == profile.Id) > 0)
                profile.Id = Guid.NewGuid().ToString();

            profiles.Add(hash, profile);
        }
        else if (!idMappings.ContainsKey(profile.Id) && profiles[hash].Id != profile.Id)
        {
            // Each incoming id is recorded as an alias of the stored id at most once, giving the
            // id indexer something to fall back on.
            idMappings.Add(profile.Id, profiles[hash].Id);
        }

        return profiles[hash].Id;
    }

    public void Remove(ImportProfileBase profile)
    {
        // Removal goes by settings hash, so the stored profile with equal settings is removed;
        // idMappings entries are kept.
        profiles.Remove(profile.GetSettingsHash());
    }

    public void Clear()
    {
        // Only the profiles are cleared; idMappings keeps its entries.
        profiles.Clear();
    }

    public void Save(string targetFilePath)
    {
        ProjectImportProfilesStorage storage = new ProjectImportProfilesStorage();
        storage.ImportProfiles.AddRange(profiles.Values);

        XmlSerializationHelper.Save<ProjectImportProfilesStorage>(storage, targetFilePath, null);
    }

    public IEnumerator<KeyValuePair<int, ImportProfileBase>> GetEnumerator()
    {
        return profiles.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ProjectImportProfilesStorage")]
    private partial class ProjectImportProfilesStorage
    {
        public ProjectImportProfilesStorage()
        {
            ImportProfiles = new List<ImportProfileBase>();
        }
    }

    private sealed partial class IdLookup
    {
        public IdLookup()
        {
        }
    }
}
