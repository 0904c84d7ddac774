using System;
using System.IO;
using System.Xml;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Garnevo.Publisher2.AppSettings
{
    /// <summary>
    /// A settings tree kept in its own XML file by the reflection serializer. It remembers the file
    /// it was fetched from, and stores the program version that last wrote it.
    /// </summary>
    internal abstract class VersionedRecord
    {
        [SerializeNodeField(NodeFieldName = "Version")]
        private Version version;

        /// <summary>
        /// The version of the program that last stored the record; null for a new one.
        /// </summary>
        public Version Version
        {
            get { return version; }
        }

        /// <summary>
        /// The file the record is fetched from and stored to.
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// Reads the record stored at <paramref name="path"/>. A missing or unreadable file gives a
        /// new record with its defaults, bound to the same path; false then.
        /// </summary>
        public static bool TryFetch<T>(string path, out T record) where T : VersionedRecord, new()
        {
            record = null;
            if (File.Exists(path))
            {
                try
                {
                    record = SerializationHelper.Load<T>(path);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException || ex is ReflectionSerializationException)
                {
                    record = null;
                }
            }
            bool fetched = record != null;
            if (record == null)
                record = new T();
            record.FilePath = path;
            return fetched;
        }

        /// <summary>
        /// Writes the record to the file it was fetched from, creating its folder; false when it
        /// could not be written.
        /// </summary>
        public bool TryStore<T>() where T : VersionedRecord
        {
            try
            {
                version = typeof(VersionedRecord).Assembly.GetName().Version;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                SerializationHelper.Save((T)this, FilePath);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ReflectionSerializationException)
            {
                return false;
            }
        }
    }
}
