namespace ItemEditing
{
    /// <summary>
    /// The data context of the ProductCard dialog: the item whose product name and image URL the
    /// dialog edits.
    /// </summary>
    internal class ItemEditViewModel
    {
    }
}
