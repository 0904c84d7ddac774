using System.Collections.Generic;

namespace ___codefort
{
    /// <summary>
    /// What a node of the error list is.
    /// </summary>
    internal enum PropertyTarget
    {
        jwpj
    }

    /// <summary>
    /// A node of the error list shown to the user: its kind and its child nodes.
    /// </summary>
    internal interface abu
    {
        IEnumerable<abu> Children { get; }

        PropertyTarget Type { get; }
    }

    /// <summary>
    /// Something known by a key.
    /// </summary>
    internal interface sf
    {
        string Key { get; }
    }

    /// <summary>
    /// The errors gathered for the error list.
    /// </summary>
    internal class ErrorList : List<abu>
    {
    }

    /// <summary>
    /// Gathers errors into an error list.
    /// </summary>
    internal abstract class ErrorReporterBase
    {
    }

    /// <summary>
    /// The log the error handlers write to.
    /// </summary>
    internal class Logger
    {
    }

    /// <summary>
    /// A group of the source files of a project.
    /// </summary>
    internal abstract class br
    {
    }

    /// <summary>
    /// A store of per-page content kept in the book's page content registry, made by its converter.
    /// </summary>
    internal abstract class ek<TConverter>
    {
        protected ek(global::PageContentRegistry storage, TConverter converter)
        {
            Storage = storage;
            Converter = converter;
        }

        public global::PageContentRegistry Storage { get; private set; }

        public TConverter Converter { get; private set; }
    }

    /// <summary>
    /// Makes table of contents entries of pages.
    /// </summary>
    internal partial class azu
    {
    }

    /// <summary>
    /// Makes the stored content of pages.
    /// </summary>
    internal class xn
    {
    }

    /// <summary>
    /// A table of contents entry of a page.
    /// </summary>
    internal class ea
    {
        public ea(int pageNumber)
        {
            PageNumber = pageNumber;
        }

        public int PageNumber { get; private set; }

        public string Title { get; set; }

        public Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage Page { get; set; }

        public object dgh { get; set; }
    }

    /// <summary>
    /// Where a link item points.
    /// </summary>
    internal class qw
    {
        /// <summary>
        /// The page of the book the link opens, if it opens one.
        /// </summary>
        public PageLink PageLink { get; set; }

        public bool IsEmpty
        {
            get { return PageLink == null; }
        }
    }

    /// <summary>
    /// A link to a page of the book.
    /// </summary>
    internal class PageLink
    {
        public PageLink(Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage page)
        {
            Page = page;
        }

        public Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage Page { get; private set; }
    }
}
