/*
 * Accepts a path when its extension matches an entry in a configured list, with "*" matching any
 * non-empty extension; each entry loses one leading dot at construction, and the enabled flag is
 * only stored for callers to read.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using TextExtensions3;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;

#endregion

namespace ExtensionFilters
{
    internal class ExtensionFilter : NameValidation.INameValidator
    {
        private readonly IList<string> extensionList;
        private bool enabled;

        public bool IsEnabled()
        {
            return enabled;
        }

        public void SetEnabled(bool value)
        {
            enabled = value;
        }

        public IEnumerable<string> Extensions()
        {
            return extensionList;
        }

        public ExtensionFilter(string extensions)
        {
            // A single extension becomes a one-element list, so ".txt" is stored as "txt".
            extensionList = new List<string>(new[] {extensions}.Select(TrimLeadingDot));
        }

        public ExtensionFilter(IEnumerable<string> extensions)
        {
            extensionList = new List<string>(extensions.Select(TrimLeadingDot));
        }

        public bool IsValidName(string path)
        {
            var fileName = Path.GetFileName(path);
            int extensionStart = Path.GetFileNameWithoutExtension(path).Length + 1;
            // For "dir/photo.JPG" the stem "photo" gives start 6 and extension "jpg"; "README"
            // gives start 7, past its length 6, so the extension is empty and the path is
            // rejected.
            string realExtension = extensionStart <= fileName.Length ? fileName.Substring(extensionStart).ToLower() : "";

            if (realExtension == "")
            {
                return false;
            }

            // Only the file's extension is lowercased, so a list entry matches only if it is
            // stored in lowercase.
            return extensionList.Any(extension => extension == "*" || realExtension == extension);
        }

        private static string TrimLeadingDot(string inputExtension)
        {
            return inputExtension != null && inputExtension.StartsWith(".") ? inputExtension.Remove(0, 1) : inputExtension;
        }
    }
}
