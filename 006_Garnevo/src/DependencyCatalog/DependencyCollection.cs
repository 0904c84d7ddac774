/*
 * Keeps an ordered list of DependencyNode objects built from property event payloads, and converts
 * it to and from a DependencyStore. ExportStore calls Merge once per node and fills a missing
 * source or target in the newest state's relevant combinations from the first state's local ones.
 * Import walks a store's states and replaces the first matching node with its updated copy. The
 * child list is declared to serialize as a List<DependencyNode>, and Add, Import and RemoveWhere
 * cast the backing field to that type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Dependencies2;
using DependencyStorage;
using EventPayloads;

namespace DependencyCatalog
{
	[SerializeTreeNode(TreeNodeName = "DependencyCollection")]
	class DependencyCollection
	{
		IEnumerable<DependencyNode> dependencies;

		[SerializeChildTreeNodeList(ActualListType = typeof(List<DependencyNode>))]
		public IEnumerable<DependencyNode> Dependencies { [MethodImpl(MethodImplOptions.NoInlining)] get { return dependencies; } [MethodImpl(MethodImplOptions.NoInlining)] private set { dependencies = value; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencyCollection()
		{
			// Starting with a List lets the casts in Add, Import and RemoveWhere succeed.
			Dependencies = new List<DependencyNode>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(PropertyEventArgs payload)
		{
			((List<DependencyNode>)dependencies).Add(new DependencyNode(payload));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencyStore ExportStore()
		{
			DependencyStore depStore = new DependencyStore();

			foreach (var dep in Dependencies)
			{
				// Every pass gives Merge the whole collection, not dep, so the number of Merge
				// calls equals the number of nodes.
				depStore.Merge(this);

				// A newest state with no relevant combinations is left unchanged.
				if (depStore.States.Last().RelevantPersonalizedCombinations == null) continue;

				if (depStore.States.Last().RelevantPersonalizedCombinations.source == null)
				{
					depStore.States.Last().RelevantPersonalizedCombinations.source =
						depStore.States.First().LocalPersonalizedCombinations.source;
				}

				if (depStore.States.Last().RelevantPersonalizedCombinations.target == null)
				{
					depStore.States.Last().RelevantPersonalizedCombinations.target =
						depStore.States.First().LocalPersonalizedCombinations.target;
				}
			}

			return depStore;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Import(DependencyStore store)
		{
			foreach (var state in store.States)
			{
				var allStates = (List<DependencyNode>)dependencies;
				// Only the first node whose AppliesTo accepts this state's Discovery is updated,
				// and a state with no match is skipped.
				int index = allStates.FindIndex(dep => dep.AppliesTo(state.Discovery));
				if (index < 0)
				{
					continue;
				}
				// The node returned by Update takes the old node's position, so the list order is
				// kept.
				allStates[index] = allStates[index].Update(state.ProductLocalization.combination);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Save(string targetFilePath)
		{
			var xmlTree = this.BuildXmlElementTree();
			xmlTree.Save(targetFilePath);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Load(string name)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveWhere(Predicate<DependencyNode> filterPredicate = null)
		{
			if (filterPredicate != null)
			{
				var list = (List<DependencyNode>)dependencies;
				// Only the first match is removed, even if several nodes match, and a null
				// predicate removes nothing.
				int index = list.FindIndex(filterPredicate);
				if (index >= 0)
				{
					list.RemoveAt(index);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencyNode FindByName(string name)
		{
			var allStates = Dependencies;
			// String == compares ordinally, and the result is null when no node's Discovery has
			// this Name.
			return allStates.FirstOrDefault(dep => dep.Discovery.Name == name);
		}
	}
}
