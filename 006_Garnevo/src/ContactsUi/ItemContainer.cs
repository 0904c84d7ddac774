namespace ContactsUi
{
    /// <summary>
    /// The sort state of the address book list (ContactsViewModel.GetSortInfo/SetSortInfo).
    /// </summary>
    internal class ItemContainer
    {
    }
}
