/*
 * Pairs a name with a display name for reflective localization; both start as the same string, and
 * the attributes tie DisplayName to the Name key.
 */
using LocalizationKeys;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;

namespace LocalizedModels
{
    [Localizable]
    internal class LocalizedItem
    {
        private string _name;

        private string _displayName;

        public LocalizedItem(string name)
        {
            Name = name;
            DisplayName = name;
        }

        [LocalizableKey(TemplateSection.SearchTags)]
        public string Name
        {
            get { return _name; }
            // Private setters mean only this class can change either value after construction.
            private set { _name = value; }
        }

        [LocalizableProperty("Name")]
        public string DisplayName
        {
            get { return _displayName; }
            private set { _displayName = value; }
        }
    }
}
