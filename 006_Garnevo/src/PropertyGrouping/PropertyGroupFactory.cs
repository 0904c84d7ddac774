using System;
using System.Collections.Generic;
using System.Linq;
using ColorBindingViews;
using ComplexPropertySerialization;
using ConfigModel;
using Localization.Model;
using PropertyGroups;
using Sequences;

namespace PropertyGrouping
{
    /// <summary>
    /// A factory class for creating property groups and for grouping properties.
    /// </summary>
    internal static class PropertyGroupFactory
    {
        /// <summary>
        /// Creates a property group based on a single property.
        /// </summary>
        /// <param name="propertyBase">The property we should create a group for.</param>
        /// <returns>A property group.</returns>
        public static LocalizableItem Create(ConfigProperty propertyBase)
        {
            LocalizableItem groupModel = new LocalizableItem(propertyBase);

            return groupModel;
        }

        /// <summary>
        /// Creates a property group based on one or more properties.
        /// </summary>
        /// <param name="properties">A collection of properties to create a group from.</param>
        /// <returns>A property group object based on the properties passed in.</returns>
        public static LocalizableItem Create(IEnumerable<ConfigProperty> properties)
        {
            // Only the first property decides the group; the rest are ignored, and an empty
            // collection throws ArgumentOutOfRangeException.
            LocalizableItem groupModel = Create(properties.ElementAt(0));

            return groupModel;
        }

        /// <summary>
        /// Pairs the properties with the group described by the property info they belong to.
        /// </summary>
        /// <param name="properties">The properties that we want grouped.</param>
        /// <param name="allPropsInfo">The complete enumeration of all known property infos.</param>
        /// <returns>An enumeration of tuples of a group of properties and the group they belong to.</returns>
        public static IEnumerable<Tuple<IEnumerable<SequenceBase>, LocalizableItem>> PairPropertiesWithInfo(IEnumerable<SequenceBase> properties,
            IEnumerable<ComplexPropertyBuilder> allPropsInfo)
        {
            // Keys are fresh lists, compared by reference, so two infos matching the same
            // properties still give two separate entries.
            Dictionary<IEnumerable<SequenceBase>, LocalizableItem> groups = new Dictionary<IEnumerable<SequenceBase>, LocalizableItem>();

            // A property matching several infos lands in each of their groups; nothing is removed
            // once matched.
            foreach (ComplexPropertyBuilder info in allPropsInfo)
            {
                List<SequenceBase> groupMembers = new List<SequenceBase>();

                foreach (SequenceBase property in properties)
                {
                    if (info.Matches(property))
                        groupMembers.Add(property);
                }

                // Infos that match nothing produce no entry, so an empty input yields an empty
                // result.
                if (groupMembers.Count > 0)
                    groups.Add(groupMembers, info.Group);
            }

            // The result is lazy over the dictionary, so each enumeration rebuilds the tuples from
            // the same lists.
            return groups.Select(p => new Tuple<IEnumerable<SequenceBase>, LocalizableItem>(p.Key, p.Value));
        }

        /// <summary>
        /// Scans the properties and creates color group properties for the skin color properties.
        /// </summary>
        /// <param name="properties">An enumeration of properties.</param>
        /// <param name="skinColorProperties">An enumeration of properties containing Color values.</param>
        /// <returns>A dictionary with one color group property per skin color property.</returns>
        public static IDictionary<LocalizableItem, ColorGroupProperty> BuildSkinColorMap(IEnumerable<LocalizableItem> properties,
            IEnumerable<ConfigProperty> skinColorProperties)
        {
            List<LocalizableItem> pbSkinColorProperties = new List<LocalizableItem>();

            foreach (var property in skinColorProperties)
            {
                pbSkinColorProperties.Add(Create(property));
            }

            // Membership and grouping rely on LocalizableItem equality, since each Create call
            // builds a new item; a property equal to an earlier one throws ArgumentException from
            // ToDictionary.
            IDictionary<LocalizableItem, ColorGroupProperty> d = properties
                .Where(property => pbSkinColorProperties.Contains(property))
                .ToDictionary(property => property,
                              prop => new ColorGroupProperty(prop, skinColorProperties.Where(p => Create(p).Equals(prop)))
                              );

            return d;
        }

        /// <summary>
        /// Splits the properties into the groups they belong to.
        /// </summary>
        /// <param name="properties">The properties that we want grouped.</param>
        /// <param name="allGroupsInfo">All known property groups.</param>
        /// <param name="allProperties">The properties that belong to no group.</param>
        /// <returns>An enumeration of tuples of a group of properties and the group they belong to.</returns>
        public static IEnumerable<Tuple<IEnumerable<LocalizableItem>, LocalizableItem>> SplitIntoGroups(IEnumerable<LocalizableItem> properties,
            IEnumerable<PropertyGroup> allGroupsInfo, out IEnumerable<IEnumerable<LocalizableItem>> allProperties)
        {
            // Null entries are dropped up front and appear in neither the groups nor the
            // leftovers.
            List<LocalizableItem> remaining = properties.Where(p => p != null).ToList();
            Dictionary<IEnumerable<LocalizableItem>, LocalizableItem> groups = new Dictionary<IEnumerable<LocalizableItem>, LocalizableItem>();

            // Groups are tried in the given order, and a property is taken by the first group that
            // contains it, so earlier groups win.
            foreach (PropertyGroup groupInfo in allGroupsInfo)
            {
                List<LocalizableItem> groupMembers = new List<LocalizableItem>();

                foreach (LocalizableItem property in remaining)
                {
                    if (groupInfo.Contains(property))
                        groupMembers.Add(property);
                }

                if (groupMembers.Count == 0)
                    continue;

                // Removing members here keeps later groups from claiming the same property again.
                foreach (LocalizableItem member in groupMembers)
                    remaining.Remove(member);

                // The group info builds the group item from its members; the ones it did not take
                // go back to the leftovers. Keys are fresh lists, so two groups never collide.
                IEnumerable<LocalizableItem> excludedProps;
                LocalizableItem groupItem = groupInfo.Create(groupMembers, out excludedProps);
                remaining.AddRange(excludedProps);
                groups.Add(groupMembers.Except(excludedProps).ToList(), groupItem);
            }

            // Leftovers come back as one single list, even when it is empty.
            allProperties = new List<IEnumerable<LocalizableItem>> { remaining };

            return groups.Select(p => new Tuple<IEnumerable<LocalizableItem>, LocalizableItem>(p.Key, p.Value));
        }
    }
}
