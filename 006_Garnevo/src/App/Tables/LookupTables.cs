/*
 * Declares a shared static map from integer keys to string arrays.
 */
namespace App.Tables
{
    using System.Collections.Generic;

    internal static partial class LookupTables
    {
        /// <summary>
        /// Readonly fixes only the reference; the dictionary's contents can still change.
        /// </summary>
        private static readonly Dictionary<int, string[]> entriesByKey;
    }
}
