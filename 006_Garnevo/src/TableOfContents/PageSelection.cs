namespace PageNavigation4
{
    /// <summary>
    /// The page a table-of-contents entry points at, by its physical number (TocItem.PageNumber).
    /// </summary>
    internal class PageSelection
    {
    }
}
