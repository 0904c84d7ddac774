using System.Collections.Generic;
using System.Linq;
using App.Expressions;
using BookPublisher.Schemas;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using PageStorage;

namespace PageThumbnails
{
    /// <summary>
    /// A page's thumbnail in the book editor's page list (BookEditor.Pages.PageListViewModel) and
    /// in the page layout view (BookPageLayoutViewModel): the page, its selection and its entry in
    /// the table of contents.
    /// </summary>
    internal class PageThumbnailViewModel : NotifyPropertyBase
    {
        public PageThumbnailViewModel(BookPage data)
        {
            Data = data;
            PageStore = data.PageStore;
            // A renumbered page changes its label.
            data.PropertyChanged += (sender, e) => OnPropertyChanged(() => Label);
        }

        public BookPage Data { get; private set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// The page's number.
        /// </summary>
        public int PageTag
        {
            get { return Data.PageNumber; }
        }

        /// <summary>
        /// The number shown under the thumbnail.
        /// </summary>
        public string Label
        {
            get { return Data.DisplayNumber; }
        }

        /// <summary>
        /// The page's position in the list the thumbnail belongs to.
        /// </summary>
        public int DataIndex { get; set; }

        public PublicationSchema Schema { get; set; }

        public PageStore PageStore { get; set; }

        /// <summary>
        /// The pages listed in the table of contents, shared by the thumbnails of one list.
        /// </summary>
        public ICollection<BookPage> TableOfContents { get; set; } = new List<BookPage>();

        public void AddToTOC(BookPage page)
        {
            if (!TableOfContents.Contains(page))
                TableOfContents.Add(page);
        }

        public void RemoveFromTOC(IEnumerable<BookPage> pages)
        {
            foreach (var page in pages.ToList())
                TableOfContents.Remove(page);
        }
    }
}
