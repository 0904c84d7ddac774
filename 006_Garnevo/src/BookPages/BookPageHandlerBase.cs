namespace BookPages
{
    /// <summary>
    /// Handles one page or stage of a book: its title, its page index, loading and refreshing.
    /// </summary>
    internal abstract class BookPageHandlerBase
    {
        protected abstract string GetTitle();

        protected abstract int? GetPageIndex();

        protected abstract void Load();

        protected abstract void Refresh();
    }
}
