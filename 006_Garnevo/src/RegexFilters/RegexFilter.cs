/*
 * Tests a file name, without its extension, against a case-insensitive regular expression; the
 * patterns "true" and "false", in any case, act as fixed answers instead.
 */
#region

using System;
using System.IO;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using TextExtensions3;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;

#endregion

namespace RegexFilters
{
    internal class RegexFilter : NameValidation.INameValidator
    {
        private readonly Regex matcher;
        private string pattern;

        public string Pattern()
        {
            return pattern;
        }

        private void SetPattern(string value)
        {
            pattern = value;
        }

        public RegexFilter(string regex)
        {
            SetPattern(regex);

            // No regex is built for the two fixed patterns, so matcher stays null and IsValidName
            // returns before reaching it.
            if (pattern.ToLower() != "false" && pattern.ToLower() != "true")
            {
                matcher = new Regex(regex, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            }
        }

        public bool IsValidName(string path)
        {
            if (pattern.ToLower() == "false")
            {
                return false;
            }

            if (pattern.ToLower() == "true")
            {
                return true;
            }

            // IsMatch searches anywhere in the stem unless anchored; "^img" accepts "IMG_01.png"
            // through "IMG_01".
            return matcher.IsMatch(Path.GetFileNameWithoutExtension(path));
        }
    }
}
