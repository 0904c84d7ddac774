/*
 * A public IValueConverter whose two methods map an object to a string and a string back to an
 * object.
 */
using System.Runtime.CompilerServices;

namespace Converters.Core
{
	public class PropertyConverter : IValueConverter
	{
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
