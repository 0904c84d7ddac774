using System.Collections.Generic;
using App.Expressions;

namespace ContactsUi
{
    /// <summary>
    /// A row of the address book list (ContactsViewModel's records); a row may hold child rows,
    /// which the groups (Filtering2.FilterNode) expand and count with it.
    /// </summary>
    internal class ContactItemViewModel : NotifyPropertyBase
    {
        public bool IsSelected { get; set; }

        public IEnumerable<ContactItemViewModel> Children { get; set; } = new List<ContactItemViewModel>();
    }
}
