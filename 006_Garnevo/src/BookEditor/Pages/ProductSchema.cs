using Garnevo.Publisher2.Data.Model.Schemas.Types;
// A plain page of a book (PageLayoutType.Page), as the page editor takes it.
using Page = Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage;

namespace BookEditor.Pages
{
    /// <summary>
    /// The layout of a product page: the page kind and its parameters.
    /// </summary>
    internal static class ProductSchema
    {
        internal class Page : BookPage
        {
        }

        internal class Parameters
        {
            /// <summary>
            /// The template of the page's back.
            /// </summary>
            public string BackTemplateRef { get; set; }
        }
    }

    /// <summary>
    /// The page the page list composes, with the pool of pages it takes new pages from.
    /// </summary>
    internal class PageContainer
    {
        public BookPage Object { get; set; }

        public PagesColl PagesPool { get; set; }
    }

    internal static class CacheFactory
    {
        /// <summary>
        /// A new product page for the container, laid out on the given back template.
        /// </summary>
        public static BookPage CreatePage(BookPage container, string backTemplateRef)
        {
            var page = new ProductSchema.Page();
            page.MetaData.Parameters = new ProductSchema.Parameters { BackTemplateRef = backTemplateRef };
            return page;
        }
    }

    internal static class FrameControlHelpers
    {
        /// <summary>
        /// The right page of the thumbnail's spread, when it is a plain page.
        /// </summary>
        public static Page getRightPageOfSpread(PageThumbnails.PageThumbnailViewModel thumbnail)
        {
            return thumbnail.Data.IsRightPageOfSpread ? thumbnail.Data as Page : null;
        }
    }
}
