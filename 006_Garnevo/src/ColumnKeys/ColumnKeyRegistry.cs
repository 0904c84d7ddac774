/*
 * Defines ten column keys as strings and hands them out in a fixed order through a lazy iterator.
 * Each key's text is exactly its own field name, so code that compares against a literal must use
 * that exact spelling, ProductVerionColumnKey included.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ColumnKeys
{
    static class ColumnKeyRegistry
    {
        public static readonly string IsSelectedColumnKey = "IsSelectedColumnKey";
        public static readonly string CoverColumnKey = "CoverColumnKey";
        public static readonly string ShareOptionColumnKey = "ShareOptionColumnKey";
        public static readonly string NameColumnKey = "NameColumnKey";
        public static readonly string DescriptionColumnKey = "DescriptionColumnKey";
        public static readonly string CreatorNameColumnKey = "CreatorNameColumnKey";
        public static readonly string ModificationDateColumnKey = "ModificationDateColumnKey";
        public static readonly string DeletionDateColumnKey = "DeletionDateColumnKey";
        public static readonly string SizeColumnKey = "SizeColumnKey";
        public static readonly string ProductVerionColumnKey = "ProductVerionColumnKey";

        /// <summary>
        /// Yields the ten keys in declaration order, starting again from IsSelectedColumnKey on
        /// every new enumeration, and reads each field only when the iterator reaches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<string> EnumerateColumnKeys()
        {
            yield return IsSelectedColumnKey;
            yield return CoverColumnKey;
            yield return ShareOptionColumnKey;
            yield return NameColumnKey;
            yield return DescriptionColumnKey;
            yield return CreatorNameColumnKey;
            yield return ModificationDateColumnKey;
            yield return DeletionDateColumnKey;
            yield return SizeColumnKey;
            yield return ProductVerionColumnKey;
        }
    }
}
