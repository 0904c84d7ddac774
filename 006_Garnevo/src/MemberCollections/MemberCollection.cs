/*
 * An observable value that holds a list of localizable entries and exposes it as Members. Value
 * reads as null and ignores writes, every value passes validation, and entry creation yields null.
 * The reset, add and update methods have empty bodies.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using Configuration.ListProperties;
using LocalizedMembers;
using Model.Tracking;
using PropertyModels2;

namespace MemberCollections
{
    internal class MemberCollection : ObservableValue {
        List<LocalizableEntry> members;

        private IEnumerable<MemberListProperty> MemberListProperties
        {
            get
            {
                return null;
            }
        }

        public override object Value
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [LocalizableChildList]
        public IEnumerable<LocalizableEntry> Members
        {
            get
            {
                // Returns the backing list itself, which stays null because nothing in this class
                // assigns it.
                return members;
            }
        }

        public void ResetMembers()
        {
        }

        public void AddMember(LocalizableEntry main)
        {
        }

        protected override bool IsValidValue(object baseResult)
        {
            return true;
        }

        private void UpdateMembers()
        {
        }

        /// <summary>
        /// Returns zero for every pair, so a sort that uses it treats all entries as equal.
        /// </summary>
        private static int CompareEntries(LocalizableEntry first, LocalizableEntry second)
        {
            return 0;
        }

        private static LocalizableEntry CreateEntry(PropertyNode<string> member)
        {
            return null;
        }
    }
}
