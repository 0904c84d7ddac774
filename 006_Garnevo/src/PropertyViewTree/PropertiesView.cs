/*
 * Models a property view as a tree: a PropertiesView holds PropertyGroup nodes, each group holds
 * Property2 nodes, and each Property2 may carry EnumMember and MetaTag children. Attributes give
 * each type and property the node or field name it maps to, such as "PropertyGroup" or "Sorted".
 * Most state sits behind private setters, so from outside only the Add methods, IsSorted,
 * Property2.Name and SetIsValid change it. Several Get methods derive flags rather than storing
 * them, mostly by testing whether a Condition string has text.
 */
using LocalizationKeys;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using MetaTags;
using System.Collections.Generic;
using System.Linq;
namespace PropertyViewTree
{
    [SerializeTreeNode(TreeNodeName = "PropertiesView")]
    class PropertiesView
    {
        /// <summary>
        /// Starts as an empty List from the constructor, but after AddGroup it holds a LINQ Concat
        /// sequence, so callers should not cast it back to List.
        /// </summary>
        [SerializeChildTreeNodeList(ActualListType = typeof(List<PropertyGroup>))]
        public IEnumerable<PropertyGroup> Groups
        {
            get { return groups; }
            private set { groups = value; }
        }

        [Localizable]
        [SerializeTreeNode(TreeNodeName = "PropertyGroup")]
        public class PropertyGroup
        {
            private string name;
            private string condition;
            private bool isAdvanced;
            private string displayName;
            private bool isSorted;
            private IEnumerable<Property2> properties;

            [LocalizableKey(TemplateSection.PropertyGroupName)]
            [SerializeNodeField(NodeFieldName = "Name")]
            public string Name
            {
                get { return name; }
                private set { name = value; }
            }

            /// <summary>
            /// Has no serialization attribute and nothing in this class assigns it, so it stays
            /// null unless set elsewhere.
            /// </summary>
            [LocalizableProperty("Name")]
            public string DisplayName
            {
                get { return displayName; }
                private set { displayName = value; }
            }

            [SerializeNodeField(NodeFieldName = "Sorted")]
            public bool IsSorted
            {
                get { return isSorted; }
                set { isSorted = value; }
            }

            [SerializeNodeField(NodeFieldName = "Condition")]
            public string Condition
            {
                get { return condition; }
                private set { condition = value; }
            }

            /// <summary>
            /// A null or empty Condition gives false; any text gives true.
            /// </summary>
            public bool GetIsEnabled()
            {
                return !string.IsNullOrEmpty(Condition);
            }
            [SerializeNodeField(NodeFieldName = "Advanced")]
            public bool IsAdvanced
            {
                get { return isAdvanced; }
                private set { isAdvanced = value; }
            }

            [SerializeChildTreeNodeList(ActualListType = typeof(List<Property2>))]
            public IEnumerable<Property2> Properties
            {
                get { return properties; }
                private set { properties = value; }
            }

            /// <summary>
            /// Groups default to sorted, where an unset bool field would be false, and the empty
            /// list keeps AddProperty from calling Concat on null.
            /// </summary>
            public PropertyGroup()
            {
                IsSorted = true;
                Properties = new List<Property2>();
            }

            /// <summary>
            /// Each call wraps the previous sequence in another lazy Concat, so after three adds
            /// enumeration walks three nested layers; there is no duplicate check, so adding one
            /// property twice lists it twice.
            /// </summary>
            public void AddProperty(Property2 prop)
            {
                Properties = Properties.Concat(new[] { prop });
            }
        }

        [SerializeTreeNode(TreeNodeName = "Property")]
        public class Property2
        {
            private string name;
            private bool isAdvanced;
            private string condition;
            private bool isExcluded;
            private IEnumerable<EnumMember> enumMembers;
            private IEnumerable<MetaTag> valueItems;

            [SerializeNodeField(NodeFieldName = "Name")]
            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            [SerializeNodeField(NodeFieldName = "Exclude")]
            public bool IsExcluded
            {
                get { return isExcluded; }
                private set { isExcluded = value; }
            }

            [SerializeNodeField(NodeFieldName = "Condition")]
            public string Condition
            {
                get { return condition; }
                private set { condition = value; }
            }

            [SerializeNodeField(NodeFieldName = "Advanced")]
            public bool IsAdvanced
            {
                get { return isAdvanced; }
                private set { isAdvanced = value; }
            }

            /// <summary>
            /// No constructor initializes this or ValueItems, so both stay null until assigned.
            /// </summary>
            [SerializeChildTreeNodeList(ActualListType = typeof(List<EnumMember>))]
            public IEnumerable<EnumMember> EnumMembers
            {
                get { return enumMembers; }
                private set { enumMembers = value; }
            }

            [SerializeChildTreeNodeList(ActualListType = typeof(List<MetaTag>))]
            public IEnumerable<MetaTag> ValueItems
            {
                get { return valueItems; }
                private set { valueItems = value; }
            }
            public bool GetIsHidden()
            {
                // A property marked Exclude is hidden.
                return IsExcluded;
            }
            /// <summary>
            /// Inverts IsAdvanced: a property without the Advanced flag reports read-only.
            /// </summary>
            public bool GetIsReadOnly()
            {
                return !IsAdvanced;
            }
            /// <summary>
            /// Same test as the group's GetIsEnabled: a non-empty Condition means true.
            /// </summary>
            public bool GetIsSearchable()
            {
                return !string.IsNullOrEmpty(Condition);
            }
        }

        [SerializeTreeNode(TreeNodeName = "EnumMember")]
        public class EnumMember
        {
            private string name;
            private string condition;

            [SerializeNodeField(NodeFieldName = "Name")]
            public string Name
            {
                get { return name; }
                private set { name = value; }
            }

            [SerializeNodeField(NodeFieldName = "Condition")]
            public string Condition
            {
                get { return condition; }
                private set { condition = value; }
            }

            /// <summary>
            /// Every member with a non-empty Condition reports true, so several members of one
            /// property can all count as default.
            /// </summary>
            public bool GetIsDefault()
            {
                return !string.IsNullOrEmpty(Condition);
            }
        }
        /// <summary>
        /// Starts false and changes only through SetIsValid; nothing here computes it from the
        /// groups.
        /// </summary>
        private bool isValid;
        private IEnumerable<PropertyGroup> groups;
        public bool GetIsValid()
        {
            return isValid;
        }
        public void SetIsValid(bool a)
        {
            isValid = a;
        }
        public PropertiesView()
        {
            Groups = new List<PropertyGroup>();
        }

        /// <summary>
        /// Grows the groups by lazy Concat like AddProperty, keeping insertion order and accepting
        /// duplicates.
        /// </summary>
        public void AddGroup(PropertyGroup a)
        {
            Groups = Groups.Concat(new[] { a });
        }
    }
}
