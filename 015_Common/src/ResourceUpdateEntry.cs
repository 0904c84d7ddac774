using System;
using Garnevo.Utilities.XmlSerialization;

namespace Common
{
	[ReflectionSerializationBase.SerializeTreeNode]
	public class ResourceUpdateEntry
	{
		#region Library

		[ReflectionSerializationBase.SerializeNodeField]
		public string VersionLibraryRelativePath { get; private set; }

		#endregion

		#region Version

		[ReflectionSerializationBase.SerializeNodeField]
		public string Version { get; set; }

		#endregion

		public ResourceUpdateEntry()
		{
			
		}
        
		public ResourceUpdateEntry(string libraryPath, string version)
		{
			VersionLibraryRelativePath = libraryPath;
			Version = version;
		}

		/// <summary>
		/// Only Major.Minor.Build version parts are translated to ResourceUpdater. User is responsible to prepare converting into ResourceUpdater compliant version from ResourcesUpdate build version.
		/// </summary>
		public string GetVersionToWrite(bool decrement = false)
		{
			// Throws if Version is null or is not a parseable version string. It also throws if
			// the string has fewer than four parts, because Build and Revision are then -1.
			Version version = new Version(Version);
			Version resultVersion = new Version(version.Major, version.Minor, version.Build, decrement?version.Revision-1:ushort.MaxValue);
			return resultVersion.ToString();
		}

		public bool EqualVersionMainParts(ResourceUpdateEntry entry)
		{
			Version entryVersion = new Version(Version);
			Version version = new Version(entry.Version);
			return entryVersion.Major == version.Major
				   &&
				   entryVersion.Minor == version.Minor;
		}
	}
}
