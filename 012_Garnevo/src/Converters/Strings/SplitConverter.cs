/*
 * A public IValueConverter that, like DecimalConverter, keeps a static reference to the shared
 * invariant number format.
 */
using System.Runtime.CompilerServices;

namespace Converters.Strings
{
    public class SplitConverter : IValueConverter
    {
        /// <summary>
        /// It is read once, when the type initialises, and is the same instance that
        /// DecimalConverter holds.
        /// </summary>
        private static readonly object Format = Culture.InvariantFormats.InvariantFormat;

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
