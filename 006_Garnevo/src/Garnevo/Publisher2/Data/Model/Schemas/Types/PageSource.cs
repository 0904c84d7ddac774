using System.Drawing;
using Garnevo.Publisher2.Data.ImportProfiles;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// Where a page of a book comes from: the size of its original and the import profile of the
    /// document it was imported from.
    /// </summary>
    internal class PageSource
    {
        public PageSource(Size size)
        {
            Size = size;
        }

        public Size Size { get; private set; }

        public ImportProfileBase Document { get; set; }
    }

    /// <summary>
    /// The source of a stub page: a blank page that fills a spread.
    /// </summary>
    internal class StubSource : PageSource
    {
        public StubSource(Size size)
            : base(size)
        {
        }
    }

    /// <summary>
    /// A page whose file stays where it is and is read from there (linked, not copied).
    /// </summary>
    internal class LinkedSource : PageSource
    {
        public LinkedSource(Size size, bool isLinked)
            : base(size)
        {
            IsLinked = isLinked;
        }

        public bool IsLinked { get; private set; }
    }
}
