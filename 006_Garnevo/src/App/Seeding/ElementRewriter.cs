/*
 * Holds class-wide static lookup state for a partial class derived from DependencyMigration. It
 * has a fixed list of locale-style codes, a set of tag groups, and string-keyed maps and lists.
 * Most of these start empty and are shared by every instance and every caller of the class.
 */
using System;
using System.Collections.Generic;

namespace App.Seeding
{
    internal partial class ElementRewriter : Dependencies.DependencyMigration
    {
        /// <summary>
        /// Twenty-five hyphenated or bare codes whose casing differs between entries, so an
        /// exact-match lookup against this array depends on the caller's casing.
        /// </summary>
        private static readonly String[] ReservedNames = { "ar", "de", "en", "en-NZ", "en-US", "es", "es-AR", "fr", "fr-BE", "fr-CA", "ga-ie", "he", "haw", "hi", "it", "ja", "ko", "ms", "pt", "ru", "th", "tr", "zh", "cn", "zh-cn" };
        /// <summary>
        /// Five groups: an empty one, appmenu alone, then contextual_menu, which in_app_player and
        /// then private each extend by one tag.
        /// </summary>
        private static readonly IEnumerable<string>[] ListGroups = { new string[] { }, new string[] { "appmenu" },new string[] {"contextual_menu" }, new string[] { "contextual_menu","in_app_player" }, new string[] { "contextual_menu", "in_app_player","private" } };
        /// <summary>
        /// Not readonly, so the empty array can be swapped for another one at any time.
        /// </summary>
        private static string[] DefaultValues = new String[] { };
        /// <summary>
        /// Starts empty and is static, so one dictionary is shared class-wide; Dictionary does not
        /// support concurrent writes.
        /// </summary>
        private static readonly System.Collections.Generic.IDictionary<string, string> AliasMap = new System.Collections.Generic.Dictionary<string, string>();
        private static readonly System.Collections.Generic.IDictionary<string, string> LabelMap = new System.Collections.Generic.Dictionary<string, string>();

        private static readonly System.Collections.Generic.IDictionary<string, System.Collections.Generic.IEnumerable<string>> TagGroups = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>() {
        };

        private static readonly System.Collections.Generic.IDictionary<string, string[]> ValueLists = new System.Collections.Generic.Dictionary<string, string[]>();
        private static readonly System.Collections.Generic.IDictionary<string, System.Collections.Generic.IEnumerable<string>[]>  NestedGroups = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>[]>() { };

        private static readonly System.Collections.Generic.IDictionary<string, string[]> OptionLists = new System.Collections.Generic.Dictionary<string, string[]>() {
               };

        private static readonly System.Collections.Generic.IDictionary<string, System.Collections.Generic.IEnumerable<string>[]> NestedOptionGroups = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>[]>() { };

        private static readonly System.Collections.Generic.IList<string> OrderedKeys = new List<string>();
        /// <summary>
        /// Readonly with no initializer, so it stays null unless a static constructor of this class
        /// assigns it; Rules below works the same way.
        /// </summary>
        private static readonly ColorConversion.ColorConverterBase Resolver;
        /// <summary>
        /// Two-level map: an outer string key selects an inner map, keyed by string here and by int
        /// in IndexedStringMap.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> NestedStringMap = new Dictionary<string, Dictionary<string, string>>();

        private static readonly Dictionary<string, Dictionary<int, string>> IndexedStringMap = new Dictionary<string, Dictionary<int, string>>();

        /// <summary>
        /// These three are neither readonly nor initialized, so they are null until some code
        /// assigns them, and they can be replaced later.
        /// </summary>
        private static System.Collections.Generic.IDictionary<string, string[]> ValueSets;
        private static System.Collections.Generic.IDictionary<string, System.Collections.Generic.IEnumerable<string>[]> GroupSets;
        private static System.Collections.Generic.IList<string> PendingKeys;
        private static readonly Messaging6.Item2[] Rules;
    }
}
