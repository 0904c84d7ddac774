/*
 * Extension methods on ConfigProperty that inspect its Added items and call ResolveTarget on every
 * item in Added, then Removed.
 */
using ConfigModel;
using System.Collections.Generic;
using System.Linq;

namespace Helpers.Extensions
{
	internal static partial class ContextExtensions
	{
		public static bool HasAddedItems(this ConfigProperty a)
		{
			return a.Added.Any();
		}

		public static bool IsVisible(this ConfigProperty a)
		{
			// True when at least one added item passes IsSupported. An empty Added gives false.
			return a.Added.Any(IsSupported);
		}

		public static void Refresh(this ConfigProperty a)
		{
			IEnumerable<object> items = new IEnumerable<object>[]
			{
				a.Added,
				a.Removed
			}.SelectMany(group => group);
			if (items != null)
			{
				foreach (object item in items)
				{
					ResolveTarget(item);
				}
			}
		}
	}
}
