/*
 * Holds one search entry, a title plus a query stored in normalized, URI-escaped form, and tests
 * string-list properties against it. AddEntry stores both values. IsMatch joins a property's
 * values with commas, normalizes and escapes them the same way, and compares the result ordinally
 * with the stored query. Before any AddEntry the query is null, so nothing matches.
 */
using System;
using Configuration.ListNodes;

namespace Discovery.Search
{
    internal class DiscoverySearchFilter
    {
        private string title;
        private string query;

        public string GetTitle()
        {
            return title;
        }

        private void SetTitle(string value)
        {
            title = value;
        }

        public string GetQuery()
        {
            return query;
        }

        private void SetQuery(string value)
        {
            query = value;
        }

        public void AddEntry(string entryTitle, string entryQuery)
        {
            SetTitle(entryTitle);
            // The same normalize-then-escape steps run in IsMatch, so matching ignores case and
            // outer whitespace: " Red,Blue " is stored as "red%2Cblue".
            SetQuery(EncodeKey(NormalizeKey(entryQuery)));
            // The hook receives the raw arguments, not the encoded query.
            OnEntryChanged(entryTitle, entryQuery);
        }

        public string GetValue(StringListProperty property)
        {
            return ShouldInclude(property) ? FormatValue(property) : null;
        }

        public virtual bool IsMatch(StringListProperty property)
        {
            var value = GetValue(property);
            return value != null && string.Equals(EncodeKey(NormalizeKey(value)), query, StringComparison.Ordinal);
        }

        protected string FormatValue(StringListProperty property)
        {
            return string.Join(",", property.Values);
        }

        protected bool ShouldInclude(StringListProperty property)
        {
            // A null property or null value list makes GetValue return null, which IsMatch treats
            // as no match.
            return property != null && property.Values != null;
        }

        protected string NormalizeKey(string key)
        {
            return key == null ? string.Empty : key.Trim().ToLowerInvariant();
        }

        protected string EncodeKey(string key)
        {
            return Uri.EscapeDataString(key ?? string.Empty);
        }

        protected virtual void OnEntryChanged(string entryTitle, string entryQuery)
        {
        }
    }
}
