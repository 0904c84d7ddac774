using System.Collections.ObjectModel;
using Records;

namespace RecordCollections
{
    /// <summary>
    /// The address book entries shown in the e-mail box of the recipient picker
    /// (EmailContactPicker.ContactPickerViewModel.EmailBoxItems).
    /// </summary>
    internal class RecordCollection : ObservableCollection<AddressBookEntry>
    {
    }
}
