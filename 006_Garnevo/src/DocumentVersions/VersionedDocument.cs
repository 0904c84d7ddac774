/*
 * Abstract base for documents that carry their own version and the version they were created in,
 * written by the reflection-based XML serializer under the field names "Version" and
 * "CreatedInVersion". Subclasses assign both through protected setters. IsVersionCompatible and
 * Normalize are virtual hooks that by default accept any version and change nothing.
 */
using log4net;
using Garnevo.Utilities.XmlSerialization;

namespace DocumentVersions {
    internal abstract class VersionedDocument : App.VersionInfo.IVersionInfo {
        
        private string version;

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Version")]
        public string Version
        {
            get
            {
                return version;
            }
            protected set
            {
                version = value;
            }
        }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CreatedInVersion")]
        public string CreatedInVersion
        {
            get
            {
                return createdInVersion;
            }
            protected set
            {
                createdInVersion = value;
            }
        }

        /// <summary>
        /// Static, so one product version is shared by every instance of every subclass rather than
        /// stored per document.
        /// </summary>
        private static string productVersion;

        public static string ProductVersion
        {
            get
            {
                return productVersion;
            }
            protected set
            {
                productVersion = value;
            }
        }

        private string createdInVersion;

        protected virtual bool IsVersionCompatible() {
            return true;
        }

        protected VersionedDocument() {
        }
       
        public virtual void Normalize() {
        }
    }
}
