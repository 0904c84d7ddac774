using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.TreeSerializationBase;

namespace Common
{
	/// <summary>
	/// Serialized record of the last known version of each resource library, keyed by relative
	/// path.
	/// </summary>
	[ReflectionSerializationBase.SerializeTreeNode]
	public class ResourcesUpdateConfig
	{
		#region Infos

		[ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<ResourceUpdateEntry>))]
		public IEnumerable<ResourceUpdateEntry> Infos { get; private set; }

		#endregion

		public ResourcesUpdateConfig()
		{
			Infos = (IEnumerable<ResourceUpdateEntry>)new List<ResourceUpdateEntry>();
		}

		public void AddUpdateInfo(ResourceUpdateEntry updateEntry)
		{
			((List<ResourceUpdateEntry>)this.Infos).Add(updateEntry);
		}

		/// <param name="newEntry">
		/// ResourcesUpdater build number increments on each build even if there are no other changes in resource dlls. That's why we need to analyze new build and previous build versions to see whether it is needed to update dlls, built by ResourcesUpdate at runtime.
		/// </param>
		public string GetVersionToWrite(ResourceUpdateEntry newEntry)
		{
			// SingleOrDefault throws if the store holds two entries with the same path, so paths
			// must stay unique.
			ResourceUpdateEntry previousEntry = Infos.SingleOrDefault(entry => entry.VersionLibraryRelativePath == newEntry.VersionLibraryRelativePath);
			// Previous entry is null if no resources managed by ResourceUpdater
			if(previousEntry == null) return newEntry.GetVersionToWrite();
            // Return the new resource dll version and prevent ResourceUpdater(automatic resource update process) from unneccessary version analysis if versions' main parts (Major.Minor) are different.
			if(!previousEntry.EqualVersionMainParts(newEntry))
			{
				return newEntry.GetVersionToWrite();
			}
			// Return decremented version, so ResourceUpdater consider outputted resource dll version to be outdated
			return previousEntry.GetVersionToWrite(true);
		}

		/// <summary>
		/// The XML is parsed and then turned back into a string because the serializer takes a
		/// string.
		/// </summary>
		public static ResourcesUpdateConfig Load(string storeFilePath)
		{
			XDocument doc = XDocument.Load(storeFilePath);
			string data = doc.ToString();
			XmlSerializationTreeManager utility = new XmlSerializationTreeManager();
			ReflectionSerializationManager<string, ResourcesUpdateConfig> manager = new ReflectionSerializationManager<string, ResourcesUpdateConfig>();
			ResourcesUpdateConfig config = manager.Deserialize(data, utility);
			return config;
		}

		public static void Save(ResourcesUpdateConfig config, string storeFilePath)
		{
			XmlSerializationTreeManager utility = new XmlSerializationTreeManager();
			ReflectionSerializationManager<string, ResourcesUpdateConfig> manager = new ReflectionSerializationManager<string, ResourcesUpdateConfig>();
			// The serializer output is parsed again so that XDocument handles the file save.
			string resultStr = manager.Serialize(config, (ISerializationTreeBuilder<string>)utility);
			XDocument resultDoc = XDocument.Parse(resultStr);
			resultDoc.Save(storeFilePath);
		}
	}
}
