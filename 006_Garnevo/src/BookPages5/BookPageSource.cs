namespace BookPages5
{
    /// <summary>
    /// The properties panel of the selected page, shown in the page properties view.
    /// </summary>
    internal class BookPageSource
    {
    }
}
