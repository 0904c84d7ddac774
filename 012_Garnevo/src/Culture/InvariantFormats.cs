/*
 * Builds one culture-independent NumberFormatInfo at type initialisation and exposes it for the
 * converters to share.
 */
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Culture
{
    public static class InvariantFormats
    {
        /// <summary>
        /// Typed as object, so users must cast it to NumberFormatInfo or IFormatProvider.
        /// </summary>
        public static readonly object InvariantFormat;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static InvariantFormats()
        {
            // The parameterless constructor yields a culture-independent instance with invariant
            // settings.
            var numberFormat = new NumberFormatInfo();

            InvariantFormat = numberFormat;
        }
    }
}
