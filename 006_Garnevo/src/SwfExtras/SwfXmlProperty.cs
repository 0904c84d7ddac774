#pragma warning disable
namespace SwfExtras
{
    using ConfigModel;
    using SwfBase;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using TypeNameResolution2;

    /// <summary>
    /// Represents any property/metadata belonging to a SWF.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "SwfProperty", TypeFieldName = "Type", NodeDescriptorType = typeof(TypeNameResolver))]
    internal abstract class SwfXmlProperty : SwfPropertyBase
    {
        /// <summary>
        /// Gets a value indicating whether the property get _exported to SWF.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "IsExternal")]
        public bool IsExternal
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets a value indicating whether the content in the sub-parts should be written as XML.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "IsXml")]
        public bool IsXml
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets a value indicating whether the values get _encoded.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "EncodeValues")]
        public bool EncodeValues
        {
            get;
            protected set;
        }

        private static Dictionary<string, string> _nameMappings;

        /// <summary>
        /// Retrieves the value as a name with the known mappings applied.
        /// </summary>
        public string FormatName(ConfigProperty value_)
        {
            // The converted string is the starting point; the name mappings are applied on top of
            // it.
            var svValue = Get_Converted_String(value_);

            // Null and empty results are returned unchanged so that Replace is never run on a null
            // string.
            if (string.IsNullOrEmpty(svValue)) {
                return svValue;
            }

            // Each mapping is applied to the result of the previous one, so with several keys the
            // replacement order follows dictionary enumeration and a replaced value can be matched
            // by a later key.
            svValue = _nameMappings.Aggregate(svValue, (current, mapping) => current.Replace(mapping.Key, mapping.Value));

            return svValue;
        }

        private string GetEmptyValue()
        {
            return "";
        }

        /// <summary>
        /// Transforms a space-separated name to a camel-case converted name.
        /// </summary>
        /// <returns>The camel-cased property name.</returns>
        private string ToCamelCase(string value_)
        {
            // needed for pdfs that were built using
            // CocoaPDF application
            // (because there are multiple spaces)
            value_ = value_.Trim();

            var parts = value_.Split(' ');
            // Runs of spaces produce empty entries from Split, which are dropped here so they do
            // not add empty words; for example "font  size" becomes "fontSize".
            parts = parts.Where(v => v.Length > 0).ToArray();
            // Input that is empty or only spaces has no parts left, so an empty string is returned
            // instead of indexing parts[0].
            if (parts.Length == 0) {
                return string.Empty;
            }
            // Only the first word is lowered in full; later words get just their first character
            // upper-cased and keep the rest of their casing.
            parts[0] = parts[0].ToLower();

            for (int i = 1; i < parts.Length; i++) {
                parts[i] = parts[i].ToFirstCharUpper();
            }

            return string.Join("", parts);
        }

        private string StripSpecialCharacters(string value_)
        {
            // The pattern removes every character that is not a word character; "-" and ":"
            // already fall under [^\w], so for example "a-b:c d" becomes "abcd".
            var regex = new Regex("-|:|[^\\w]");
            value_ = regex.Replace(value_, "");

            return value_;
        }
        #region Creation

        /// <summary>
        ///     Initializes a new instance of the SwfXmlProperty class.
        /// </summary>
        protected SwfXmlProperty()
        {
        }

        /// <summary>
        /// The static constructor fills the mapping table before any FormatName call can run, since
        /// FormatName reads it without a null check.
        /// </summary>
        static SwfXmlProperty()
        {
            _nameMappings = new Dictionary<string, string> {
        { "˙", "textHighlightColor" },
        { "Ùù", "fonts" },
      };
        }

        #endregion
    }
}
