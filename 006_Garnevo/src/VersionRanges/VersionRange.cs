/*
 * Holds a lower and upper version bound plus a list of converters tagged with versions.
 * FindConverters cuts the given version down to major.minor. It then returns the converters that
 * lie strictly above that version and no higher than the upper bound, in ascending version order.
 * Register keeps one converter per version, and the latest one registered wins.
 */
using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;

namespace VersionRanges
{
    using Platform.Abstractions;
    using Versioning2;

    internal class VersionRange
    {
        private readonly LinkedList<VersionProvider> converters;
        private readonly ResourceProviderBase resourceProvider;
        private Version lowerVersion;
        private Version upperVersion;

        public Version GetLowerVersion()
        {
            return lowerVersion;
        }

        private void SetLowerVersion(Version value)
        {
            lowerVersion = value;
        }

        public Version GetUpperVersion()
        {
            return upperVersion;
        }

        private void SetUpperVersion(Version value)
        {
            upperVersion = value;
        }

        public Version GetDefaultVersion()
        {
            return upperVersion;
        }

        public VersionRange(Version lower, Version upper, ResourceProviderBase provider)
        {
            SetLowerVersion(lower);
            SetUpperVersion(upper);
            resourceProvider = provider;
            converters = new LinkedList<VersionProvider>();
        }

        public Version ParseVersion(String text)
        {
            // Keeps only the first two dot-separated parts, so "2.5.1" becomes 2.5; text without a
            // dot throws IndexOutOfRangeException.
            String majorMinor = text.Split('.')[0] + '.' + text.Split('.')[1];
            return new Version(majorMinor);
        }

        public IEnumerable<VersionProvider> FindConverters(Version version)
        {
            String majorMinor = (version.Major.ToString() + '.' + version.Minor.ToString());
            var entityVersion = new Version(majorMinor);
            // For example, with 1.2.7, converters at 1.2, 1.3 and 2.0, and an upper bound of 1.3,
            // only 1.3 is returned, because 1.2 is not strictly greater.
            return converters.Where(conv =>
                entityVersion < conv.Version && conv.Version <= GetUpperVersion()
            ).OrderBy(conv => conv.Version);
        }

        public void Register(VersionProvider converter)
        {
            converters.AddLast(converter);
            // Adding first and then dropping any other converter with an equal version lets the
            // new registration replace the older one and moves it to the end of the list.
            var duplicate = converters.FirstOrDefault(conv => conv != converter && conv.Version == converter.Version);
            if (duplicate != null)
            {
                converters.Remove(duplicate);
            }
        }
    }
}
