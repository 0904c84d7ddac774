namespace ContactsUi
{
    /// <summary>
    /// The records that a group shares with the selection (ContactsViewModel.GroupCorrelations).
    /// </summary>
    internal class RecordSet
    {
    }
}
