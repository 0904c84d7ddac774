/*
 * Subclasses the color converter so its cacheability check always returns true.
 */
using Converters.Colors;

namespace ComponentPolicies
{
	internal class AlwaysEnabledPolicy : ColorConverter
	{
		public override bool IsCacheable()
		{
			return true;
		}
	}
}
