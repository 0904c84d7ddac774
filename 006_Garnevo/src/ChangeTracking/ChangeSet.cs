using Garnevo.Publisher2.BookLayout;

namespace ChangeTracking
{
    /// <summary>
    /// A change to one page layout, made from a single source command (page insert and the like).
    /// </summary>
    internal abstract class ChangeSet<T>
    {
        protected ChangeSet(BookPageLayoutViewModel page)
        {
            Page = page;
        }

        public BookPageLayoutViewModel Page { get; }

        protected abstract T SourceCommand { get; }
    }
}
