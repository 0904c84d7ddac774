/*
 * Turns a command-line token list into a lookup of recognised option names and their values. All
 * of the parsing happens once in the constructor, and the query members only read the resulting
 * dictionary.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Configuration2
{
	internal class ArgumentParser
	{
		private readonly Dictionary<string, string> _arguments;

		private readonly List<string> _validArgumentNames;

		private readonly IEnumerable<string> _rawArguments;

		public ArgumentParser(IEnumerable<string> arguments, IEnumerable<string> validArgumentNames, bool strictMode)
		{
			// The two environment switches are always recognised, on top of any supplied names. A
			// null list of names adds nothing, and matching is exact and case-sensitive.
			List<string> names = new List<string>(0) { "-e", "--environment" };
			IEnumerable<string> enumerable = validArgumentNames;
			foreach (string item in enumerable ?? Enumerable.Empty<string>())
			{
				names.Add(item);
			}
			Dictionary<string, string> parsed = new Dictionary<string, string>();
			string[] items = (arguments ?? Enumerable.Empty<string>()).ToArray();
			for (int i = 0; i < items.Length; i++)
			{
				if (!names.Contains(items[i]))
				{
					continue;
				}
				// The value is the next token unless the list ends there or that token is itself a
				// known name, in which case the option maps to null. A repeated option keeps its
				// last occurrence: for [-e, prod, -e] the result is -e → null.
				parsed[items[i]] = i + 1 < items.Length && !names.Contains(items[i + 1]) ? items[i + 1] : null;
			}
			_arguments = parsed;
			_validArgumentNames = names;
			_rawArguments = arguments;
		}

		public bool HasArgument(string name)
		{
			// Also true for an option given without a value, which the indexer cannot tell apart
			// from an absent one.
			return name != null && _arguments.ContainsKey(name);
		}

		public string this[string name]
		{
			get
			{
				string value;
				return name != null && _arguments.TryGetValue(name, out value) ? value : null;
			}
		}

		public ReadOnlyCollection<string> GetPositionalArguments()
		{
			// Holds the recognised option names that were found, not their values, in dictionary
			// enumeration order.
			return new ReadOnlyCollection<string>(_arguments.Keys.ToList());
		}
	}
}
