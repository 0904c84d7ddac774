using System.Collections.Generic;
using System.Linq;
using App.Expressions;
using Themes;

namespace ContactsUi
{
    /// <summary>
    /// A group of the address book window (ContactsViewModel.Groups); Filtering2.FilterNode is the
    /// group kind the window builds.
    /// </summary>
    internal abstract class DataTypeBase : NotifyPropertyBase
    {
        public abstract string Name { get; set; }

        public abstract int Count { get; }

        public abstract ThemeKind Type { get; }

        public abstract bool IsBuiltIn { get; }

        public abstract IEnumerable<ContactItemViewModel> GetRecords();

        public abstract bool ContainsRecord(ContactItemViewModel record);

        public abstract void LoadRecords(IEnumerable<ContactItemViewModel> source);

        /// <summary>
        /// Hands the records that this group takes to LoadRecords.
        /// </summary>
        public void AddRange(IEnumerable<ContactItemViewModel> source)
        {
            LoadRecords(source.Where(ContainsRecord).ToList());
        }
    }
}
