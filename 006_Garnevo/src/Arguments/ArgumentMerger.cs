/*
 * Keeps separate source and target maps from tree nodes to configuration properties, and returns
 * each either per node or flattened into one sequence. The constructor copies each given map into
 * a new dictionary, with a new list for every entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ConfigModel;
using Visitors;

namespace Arguments
{
	class ArgumentMerger
	{
		IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> sourceArguments;
		IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> targetArguments;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> GetSourceArguments()
		{
			return sourceArguments;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetSourceArguments(IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> value)
		{
			sourceArguments = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> GetTargetArguments()
		{
			return targetArguments;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void SetTargetArguments(IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> value)
		{
			targetArguments = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<ConfigProperty> GetSourceValues()
		{
			// Joins every node's property list into one sequence, in the dictionary's enumeration
			// order. If the constructor got null for sourceArgs, the field stays null and this
			// call throws.
			return sourceArguments.Values.SelectMany(i => i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<ConfigProperty> GetTargetValues()
		{
			return targetArguments.Values.SelectMany(i => i);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ArgumentMerger(IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> sourceArgs, IDictionary<TreeNodeBase, IEnumerable<ConfigProperty>> targetArgs)
		{
			// A null argument leaves the matching field null rather than empty.
			if (sourceArgs != null)
			{
				SetSourceArguments(new Dictionary<TreeNodeBase, IEnumerable<ConfigProperty>>());
				foreach (var kvp in sourceArgs)
				{
					// Each value is copied into a new list, so adding or removing items in the
					// caller's sequences later does not change this map. The ConfigProperty
					// objects themselves are still shared with the caller.
					sourceArguments[kvp.Key] = new List<ConfigProperty>(kvp.Value);
				}
			}
			if (targetArgs != null)
			{
				SetTargetArguments(new Dictionary<TreeNodeBase, IEnumerable<ConfigProperty>>());
				foreach (var kvp in targetArgs)
				{
					targetArguments[kvp.Key] = new List<ConfigProperty>(kvp.Value);
				}
			}
		}
	}
}
