namespace Garnevo.Utilities.WebRefs.Publ
{
    /// <summary>
    /// What a delete request does with the items: move them to the trash, erase them, or restore
    /// them from the trash.
    /// </summary>
    public enum DeleteAction
    {
        Trash,
        Erase,
        Restore
    }
}
