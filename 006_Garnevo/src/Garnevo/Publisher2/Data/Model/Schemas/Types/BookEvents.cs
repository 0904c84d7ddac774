using System;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// What changed in the pages of a book: pages added, removed, reordered, or renumbered.
    /// </summary>
    internal class PagesChangedEventArgs : EventArgs
    {
        public PagesChangedEventArgs(bool added, bool removed, bool moved, bool renumbered)
        {
            Added = added;
            Removed = removed;
            Moved = moved;
            Renumbered = renumbered;
        }

        public bool Added { get; private set; }
        public bool Removed { get; private set; }
        public bool Moved { get; private set; }
        public bool Renumbered { get; private set; }
    }

    /// <summary>
    /// The page that the preview asked to select.
    /// </summary>
    internal class PageSelectedEventArgs : EventArgs
    {
        public PageSelectedEventArgs(BookPage page)
        {
            Page = page;
        }

        public BookPage Page { get; private set; }
    }

    /// <summary>
    /// Raised when a value that decides whether the book needs saving changed; MatchesSaved is
    /// true when the value is back to the saved one.
    /// </summary>
    internal class IsDirtyChangedEventArgs : EventArgs
    {
        public IsDirtyChangedEventArgs(bool matchesSaved)
        {
            MatchesSaved = matchesSaved;
        }

        public bool MatchesSaved { get; private set; }
    }
}
