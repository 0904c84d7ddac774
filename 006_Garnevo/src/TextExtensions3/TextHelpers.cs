/*
 * Extension methods that render a number through a template: ApplyFormat looks up a per-template
 * offset function, falls back to adding one, applies it, and puts the result where the template's
 * percent marker sits. Nothing here adds entries to offsets, so every call uses the increment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Text.RegularExpressions;

namespace TextExtensions3
{
    internal static class TextHelpers
    {
        private static readonly Func<int, int> defaultOffset;
        private static readonly Dictionary<string, Func<int, int>> offsets;
        private static Func<int, int> increment;

        private static Func<int, int> GetOffset(string a)
        {
            if (offsets.ContainsKey(a))
            {
                return offsets[a];
            }

            if (increment == null)
            {
                increment = Increment;
            }

            return defaultOffset;
        }

        private static string ApplyFormat(string a, int b)
        {
            var formatter = GetOffset(a)(b);
            // Each run of spaces followed by % and optional digits becomes {0}, so "Item %1" with
            // 3 gives "Item4"; any other braces in the template reach string.Format and must be
            // valid.
            return string.Format(CultureInfo.CurrentUICulture, Regex.Replace(a, @" *%\d*", "{0}"), formatter);
        }

        public static string Left(this string a, int b)
        {
            return ApplyFormat(a, b);
        }

        public static string LeftLong(this string a, long b)
        {
            // The long is narrowed to int, which in an unchecked context keeps only the low 32
            // bits.
            return ApplyFormat(a, (int)b);
        }

        public static string Right(this string a, int b)
        {
            return ApplyFormat(a, b);
        }

        public static string RightLong(this string a, long b)
        {
            return ApplyFormat(a, (int)b);
        }

        public static string Middle(this string a, int b)
        {
            return ApplyFormat(a, b);
        }

        private static int Increment(int a)
        {
            return a + 1;
        }

        static TextHelpers()
        {
            if (increment == null)
            {
                increment = Increment;
            }

            // increment has to be set just before this, since the readonly defaultOffset can only
            // be assigned here.
            defaultOffset = increment;
            offsets = new Dictionary<string, Func<int, int>>();
        }


        #region Nested type: IntWrapper

        private class IntWrapper
        {
            public int Value;
        }

        #endregion
    }
}
