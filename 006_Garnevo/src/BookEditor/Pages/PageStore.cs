namespace PageStorage
{
    /// <summary>
    /// Where a publication keeps the files of its pages (PageThumbnails.PageThumbnailViewModel).
    /// </summary>
    internal class PageStore
    {
    }
}
