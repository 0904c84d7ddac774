/*
 * An internal IValueConverter parameterised by T. Each closed T is a separate class, yet the
 * interface still passes values only as object and string.
 */
using System.Runtime.CompilerServices;

namespace Converters.Generic
{
    internal class GenericValueConverter<T> : IValueConverter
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
