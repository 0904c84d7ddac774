/*
 * A serialisable tree node that keeps an optional list of child entries. The list is created on
 * the first add and set back to null when its last child is removed. Node-typed children can be
 * walked recursively to flatten the whole subtree, and file entries are built from those flattened
 * nodes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using App.Files2;
using App.Tree;
using Garnevo.Publisher2.Models.Exceptions;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace SerializableTreeNodes
{
	[SerializeTreeNode(TreeNodeName = "Entry")]
	public class TreeNode : TreeEntry
	{
		private IEnumerable<TreeEntry> _childNodes;

		public IEnumerable<TreeNode> GetChildNodes()
		{
			// The walk is post-order with this node last, and entries that are not nodes are
			// skipped. For a root holding A, which holds B, the result is [B, A, root]. Each
			// child's recursive result already ends with the child itself, so Distinct removes the
			// extra copy. A node reachable through two parents would still appear twice.
			return (from node in (ChildNodeList ?? Enumerable.Empty<TreeEntry>()).OfType<TreeNode>()
					select node.GetChildNodes().Concat(new[] { node }).Distinct(new TreeNodeComparer()).ToArray())
				.Concat(new[] { new[] { this } })
				.SelectMany(nodes => nodes)
				.ToArray();
		}

		public IEnumerable<FileEntry> Files
		{
			get
			{
				// Builds one FileEntry for each node in the subtree, including this node.
				return (from node in GetChildNodes()
						select FileEntry.FromTreeNode(node)).ToArray();
			}
		}

		/// <summary>
		/// The mutators cast the field to List&lt;TreeEntry&gt;, so it must hold that type or null.
		/// </summary>
		[SerializeChildTreeNodeList(ActualListType = typeof(List<TreeEntry>))]
		public IEnumerable<TreeEntry> ChildNodeList
		{
			get
			{
				return _childNodes;
			}
			private set
			{
				_childNodes = value;
			}
		}

		public TreeNode(string publicationFileName)
			: base(publicationFileName)
		{
		}

		public TreeNode()
		{
		}

		/// <summary>
		/// Empties the list but keeps it, unlike RemoveChild, which resets an emptied list to null.
		/// </summary>
		public void Refresh()
		{
			((List<TreeEntry>)_childNodes)?.Clear();
		}

		public void AddChild(TreeEntry child)
		{
			if (((List<TreeEntry>)_childNodes) == null)
			{
				_childNodes = new List<TreeEntry>(1) { child };
				return;
			}
			// Contains compares with TreeEntry equality rather than reference identity, and a
			// match throws.
			if (((List<TreeEntry>)_childNodes).Contains(child))
			{
				throw new ItemAlreadyExistsInParentEntity();
			}
			((List<TreeEntry>)_childNodes).Add(child);
		}

		public void RemoveChild(TreeEntry child)
		{
			((List<TreeEntry>)_childNodes)?.Remove(child);
			// Resetting the field to null makes an emptied node read the same as one that never
			// had children.
			if (((List<TreeEntry>)_childNodes)?.Count == 0)
			{
				_childNodes = null;
			}
		}

		public class TreeNodeComparer : IEqualityComparer<TreeNode>
		{
			public bool Equals(TreeNode x, TreeNode y)
			{
				// Uses reference identity, so Distinct ignores any equality override on TreeEntry.
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(TreeNode node)
			{
				// The identity hash stays consistent with ReferenceEquals even if GetHashCode is
				// overridden.
				return RuntimeHelpers.GetHashCode(node);
			}
		}

		/// <summary>
		/// The child folders, as the remote tree is walked (Sync.Comparison.FileComparer2).
		/// </summary>
		public IEnumerable<TreeNode> Children
		{
			get { return (ChildNodeList ?? Enumerable.Empty<TreeEntry>()).OfType<TreeNode>(); }
		}

		/// <summary>
		/// The file entry that stands for this node.
		/// </summary>
		public FileEntry Info
		{
			get { return FileEntry.FromTreeNode(this); }
		}
	}
}
