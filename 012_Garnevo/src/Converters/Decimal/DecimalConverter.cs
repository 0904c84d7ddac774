/*
 * An internal IValueConverter that holds a static reference to the shared number format built by
 * InvariantFormats.
 */
using System.Runtime.CompilerServices;

namespace Converters.Decimal
{
    internal class DecimalConverter : IValueConverter
    {
        /// <summary>
        /// Every instance shares this one object, which is typed as object and so must be cast
        /// before it can serve as a format provider.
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
