/*
 * Holds an ordered list of ConnectorState snapshots and derives new states from a
 * DependencyCollection. Merge builds a state, applies the dependency that matches it, or else the
 * collection's first, and adds the state. Subtract resets the newest state's combinations.
 * TruncateFrom cuts the list, and IsSubsetOf compares the newest states of two stores. Subtract
 * and IsSubsetOf call Last(), so they throw on an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using ConnectorBase;
using DependencyCatalog;
using DocumentVersions;

namespace DependencyStorage
{
	[SerializeTreeNode(TreeNodeName = "DependenciesStore")]
	class DependencyStore : VersionedDocument
	{
		[SerializeChildTreeNodeList]
		public List<ConnectorState> States { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DependencyStore()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Merge(DependencyCollection collection)
		{
			var state = new ConnectorState(this);
			// If no dependency applies, the first one is used, and First throws when the
			// collection is empty.
			var dep = collection.Dependencies.FirstOrDefault(i => i.AppliesTo(state.Discovery)) ??
			          collection.Dependencies.First();
			dep.Apply(state);
			Add(state);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Subtract(DependencyCollection collection)
		{
			var currentState = States.Last();
			if (currentState.ProductLocalization != null)
			{
				// The product combination is always rebuilt from null, whatever earlier states
				// held.
				currentState.ProductLocalization.combination = GetCombination(null);
			}
			if (currentState.AssetLocalization != null)
			{
				// Searches from newest to oldest for another state with a non-null asset
				// combination and builds on it. With none found, it falls back to the same null
				// case as the product.
				var lastPersonalizationState =
					States.AsEnumerable().Reverse().FirstOrDefault(s => s != currentState && s.AssetLocalization != null && s.AssetLocalization.combination != null);
				currentState.AssetLocalization.combination = lastPersonalizationState != null
					? GetCombination(lastPersonalizationState.AssetLocalization.combination)
					: GetCombination(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void TruncateFrom(Predicate<ConnectorState> filterPredicate)
		{
			// This only checks whether any state matches. Removal starts at the first match, so
			// with five states where indexes 1 and 3 match, indexes 1 to 4 are removed and one
			// state remains.
			var state = States.Where(s => filterPredicate(s)).LastOrDefault();
			if (state == null) return;
			int index = States.FindIndex(s => filterPredicate(s));
			States.RemoveRange(index, States.Count - index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsSubsetOf(DependencyStore other)
		{
			// Only the newest state of each store is compared.
			return States.Last().RelevantPersonalizedCombinations.IsSubsetOf(other.States.Last().RelevantPersonalizedCombinations);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateLockedFlag(ConnectorState state)
		{
			// Because of the OR, HasLockedFlag can only change from false to true. A true flag on
			// the store is never cleared by a state whose Locked flag is false.
			if (state.RelevantFlags["Locked"] != HasLockedFlag)
			{
				HasLockedFlag |= state.RelevantFlags["Locked"];
			}
		}
	}
}
