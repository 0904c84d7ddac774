/*
 * A text property, serialized as a "Property" node, that carries a component name, an element name
 * and a list of locale values as child nodes. Each of the three children is written only through a
 * private setter that keeps the first stored value. When no component name is stored, the element
 * name stands in for it, but only if it is itself a LocalizedProperty with at least one locale
 * value.
 */
using System.Collections.Generic;
using System.Linq;

namespace LocalizedProperties
{
    [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Property")]
    class LocalizedProperty
        : Configuration.TextProperties.TextProperty
    {
        string _CurrentLocaleName;

        Configuration.TextProperties.TextProperty _ComponentName;

        Configuration.TextProperties.TextProperty _ElementName;

        IEnumerable<Configuration.TextProperties.TextProperty> _LocaleValues;

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "ComponentName")]
        public Configuration.TextProperties.TextProperty ComponentName
        {
            get { return this._ComponentName ?? this.FallbackComponentName; }
            private set
            {
                // Once a name is stored, later assignments are ignored; while unset, assigning
                // null leaves it null.
                this._ComponentName = this._ComponentName ?? value;
            }
        }

        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "ElementName")]
        public Configuration.TextProperties.TextProperty ElementName
        {
            get { return this._ElementName; }
            private set
            {
                // The discarded conditional assigns only when nothing is stored yet and value is
                // non-null; otherwise it evaluates to null and changes nothing.
                _ = this._ElementName == null && value != null ? this._ElementName = value : null;
            }
        }

        /// <summary>
        /// Gets the sequence of locale values.
        /// </summary>
        [Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeChildTreeNodeList(AlternateTreeNodeName = "LocaleValue", ActualListType = typeof(List<Configuration.TextProperties.TextProperty>))]
        public IEnumerable<Configuration.TextProperties.TextProperty> LocaleValues
        {
            get { return this._LocaleValues; }
            // Same first-non-null-wins rule as ElementName, so a second deserialized list cannot
            // replace the first.
            private set { _ = this._LocaleValues == null && value != null ? this._LocaleValues = value : null; }
        }

        public string CurrentLocaleName
        {
            get { return this._CurrentLocaleName; }
            set { this._CurrentLocaleName = value; }
        }

        private Configuration.TextProperties.TextProperty FallbackComponentName
        {
            // Returns null, not the element name, when the element carries no locale values, so
            // ComponentName can still read as null.
            get { return this.HasLocaleValues(this._ElementName) ? this._ElementName : null; }
        }

        [System.Obsolete("This constructor is only for serialization.", true)]
        public LocalizedProperty()
        {
        }

        /// <summary>
        /// An empty override, so a default value passed here is not applied.
        /// </summary>
        public override void OverrideDefaultValue(object value)
        {
        }

        bool HasLocaleValues(Configuration.TextProperties.TextProperty valueWithLocales)
        {
            var localized = valueWithLocales as LocalizedProperty;
            // False for null, for a plain TextProperty, or for a null or empty locale list.
            return localized != null && localized.LocaleValues != null && localized.LocaleValues.Any();
        }

    }
}
