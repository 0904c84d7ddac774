using System;

namespace Versioning2
{
    /// <summary>
    /// Base of the converters that bring a stored document up to a version; a version range
    /// registers them and picks those a document needs (VersionRanges.VersionRange).
    /// </summary>
    internal abstract class VersionProvider
    {
        /// <summary>
        /// The version a document has after this converter ran.
        /// </summary>
        public Version Version { get; protected set; }
    }
}
