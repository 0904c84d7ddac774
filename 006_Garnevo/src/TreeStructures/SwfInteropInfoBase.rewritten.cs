using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;
using SwfElements;

namespace TreeStructures
{
	/// <summary>
	/// Specifies the Tree Node corresponding to the  SwfInterop  element.
	/// </summary>
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfInterop")]
	internal class TreeStructure : SwfElement
	{
		/// <summary>
		/// Backing field; the Root getter returns null and does not read it.
		/// </summary>
		private string root;
		private string treeId;

		/// <summary>
		/// Root node field value.
		/// </summary>
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Root")]
		public string Root
		{
			// Always returns null, whatever the XML held.
			get { return null; }
			private set { }
		}

		/// <summary>
		/// Tree id node field value.
		/// </summary>
		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "TreeId")]
		public string TreeId
		{
			get { return null; }
			private set { }
		}

		/// <summary>
		/// Always returns true; the key and ids are not read, so empty or duplicate ids are
		/// accepted.
		/// </summary>
		public bool AddChildren(string key, IEnumerable<int> childrenIds)
		{
			return true;
		}

		/// <summary>
		/// A parentIndex of -1 is the default when no parent position is given; the result is
		/// always true.
		/// </summary>
		public bool InsertChildren(string key, IEnumerable<int> childrenIds, int parentIndex = -1)
		{
			return true;
		}

		public bool AddChildIndices(string key, IEnumerable<int> childrenIndices)
		{
			return true;
		}

		public TreeStructure()
		{
		}
	}
}
