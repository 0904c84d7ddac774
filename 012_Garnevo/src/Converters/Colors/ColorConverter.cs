/*
 * Implements IValueConverter's two-way string conversion. Unlike the other converters here, it
 * also exposes an overridable IsCacheable that returns true.
 */
using System.Runtime.CompilerServices;

namespace Converters.Colors
{
	internal class ColorConverter : IValueConverter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual bool IsCacheable()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string ConvertToString(object obj)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public object ConvertFromString(string str)
        {
			return null;
        }
	}
}
