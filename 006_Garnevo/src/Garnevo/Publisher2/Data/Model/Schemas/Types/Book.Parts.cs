using System;
using System.Collections.Generic;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// A book of pages, as the program's editors see it.
    /// </summary>
    internal interface IBook
    {
    }

    /// <summary>
    /// The state of a book that Book.cs works on: its pages, its metadata page, the project folders
    /// it writes to, and its link to the preview.
    /// </summary>
    partial class Book
    {
        private readonly List<BookPage> bookPages = new List<BookPage>();
        private BookPage metadataPage;
        private PageUpdate pageUpdate;
        private BooleanDataProperty padLastSpreadProperty;
        private IDataProperty[] domainProperties;
        private IDataProperty[] downloadProperties;

        public Book()
        {
            Host = new SchemaHost();
            PageCollection = new PageContentRegistry();
            PagesInterop = new SoundArray("PagesInterop");
            DownloadFilesInterop = new SoundArray("DownloadFilesInterop");
            // Until the book sets another, a wide page is numbered as one page.
            WideNumerationProperty.SetDefaultValue(___codefort.StringDecoder.Decode(string.Empty));
        }

        public SchemaHost Host { get; private set; }

        /// <summary>
        /// Gives every page the number its place and the numeration offset call for, and tells
        /// listeners when asked to.
        /// </summary>
        private void SetDefaultNumeration(bool notify)
        {
            foreach (BookPage page in bookPages)
                page.UpdateNumeration(NumerationOffset);
            if (notify)
                OnPagesChanged(new PagesChangedEventArgs(false, false, false, true));
        }

        private void SubscribeToPage(BookPage page)
        {
            page.ContentChanged += OnPageContentChanged;
            page.Updated += OnPageLinksChanged;
        }

        private void UnsubscribeFromPage(BookPage page)
        {
            page.ContentChanged -= OnPageContentChanged;
            page.Updated -= OnPageLinksChanged;
        }

        private partial class BookPagesContainer
        {
            [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof(List<SchemaStoreDocument>))]
            public List<SchemaStoreDocument> Pages { get; set; }

            public void Add(SchemaStoreDocument page)
            {
                Pages.Add(page);
            }
        }
    }
}
