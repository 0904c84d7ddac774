namespace ContentStates
{
    /// <summary>
    /// Where an item of the page editor stands against the saved page
    /// (Garnevo.Publisher2.BookLayout.BookPageLayoutViewModel.GetItemState).
    /// </summary>
    internal enum EditorContentState
    {
        Unchanged = 0,
        Added = 1,
        Modified = 2,
        Deleted = 3
    }
}
