using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.BookLayout;

namespace Controls5
{
    /// <summary>
    /// What the content editor shows now: its pages (ContentEditorVM.CurrentChild; ColorEditorBase
    /// takes the pages a change touches from it).
    /// </summary>
    internal class ContentEditorChild
    {
        private readonly IEnumerable<BookPageLayoutViewModel> pages;

        public ContentEditorChild(IEnumerable<BookPageLayoutViewModel> pages)
        {
            this.pages = pages ?? Enumerable.Empty<BookPageLayoutViewModel>();
        }

        public IEnumerable<BookPageLayoutViewModel> Pages()
        {
            return pages;
        }
    }
}
