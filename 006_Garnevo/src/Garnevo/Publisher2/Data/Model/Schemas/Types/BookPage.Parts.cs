using System;
using System.Collections.Generic;
using ___codefort;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using PageStorage;
using SchemaElements;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// A page of a book, as the program's editors see it.
    /// </summary>
    internal interface IDataNode
    {
    }

    /// <summary>
    /// The state of a page that BookPage.cs works on: its link to the preview, the limits of its
    /// file sizes and the names of its files.
    /// </summary>
    partial class BookPage
    {
        /// <summary>Above this size a lossless (PNG) page image is too large to load quickly.</summary>
        private const long MaxImageFileSizeKb = 2048;

        /// <summary>Above this size a compressed (JPEG or SWF) page is too large to load quickly.</summary>
        private const long MaxCompressedFileSizeKb = 1024;

        public BookPage()
        {
            Host = new SchemaHost();
            Element = new SoundArrayElement(this, false);
            SoundArray = new SoundArray("SoundArrayInterop");
            SoundArrayElement = new SoundArrayElement(this, true);
            PageFiles = new PageFileSet();
            PageStore = new PageStore(() => ContentChanged?.Invoke(this, EventArgs.Empty));
        }

        public SchemaHost Host { get; private set; }

        /// <summary>
        /// The items on the page (the content editor's); they are saved with its values.
        /// </summary>
        public PageStore PageStore { get; private set; }

        /// <summary>
        /// The file the page was made from and the page's items are kept with its saved values, so
        /// that a page of a reopened book knows them again (a book takes its cover from its first
        /// page's file).
        /// </summary>
        protected override void OnExported(SchemaStoreBase data)
        {
            data.SetValue("SourceFile", PageFiles.SourceFile.Path);
            ((SchemaStoreDocument)data).Items = new List<SchemaElement>(PageStore.Items);
        }

        protected override void OnImported(SchemaStoreBase data)
        {
            string path;
            if (data.TryGetValue("SourceFile", out path))
                PageFiles.SourceFile.Path = path;
            var stored = data as SchemaStoreDocument;
            if (stored != null)
                PageStore.Load(stored.Items);
        }

        /// <summary>The links highlighted on the page, each on the node whose properties it navigates to.</summary>
        public IEnumerable<Links4.BookPageHighlighter> Highlighters { get; set; }

        /// <summary>The preview's side of the page.</summary>
        public SoundArrayElement Element { get; private set; }

        public double Width
        {
            get { return WidthProperty.Value; }
        }

        public double Height
        {
            get { return HeightProperty.Value; }
        }

        /// <summary>The page's own values that the preview gets with the element's.</summary>
        public IEnumerable<IDataProperty> ExtraProperties
        {
            get { return new IDataProperty[] { TitleProperty, NoteProperty, FileLengthProperty, LargeFileSizeProperty }; }
        }

        /// <summary>The name of the page's node in the book's content tree.</summary>
        public static string GetNodeName(int pageNumber)
        {
            return BuildPageKeyFor(pageNumber);
        }

        string BuildNormalFileName()
        {
            return PageNumber + ExtensionOf(PageFiles.Normal.ImageFormat);
        }

        string BuildThumbnailFileName()
        {
            return PageNumber + "_thumb" + ExtensionOf(PageFiles.Thumbnail.ImageFormat);
        }

        string BuildLargeFileName()
        {
            return PageNumber + "_large" + ExtensionOf(PageFiles.Large.ImageFormat);
        }

        string BuildVectorFileName()
        {
            return PageNumber + "_vector.swf";
        }

        string BuildPageFileName()
        {
            return PageNumber + ".swf";
        }

        string BuildDataFileName()
        {
            return PageNumber + ".xml";
        }

        string BuildTextFileName()
        {
            return PageNumber + ".txt";
        }

        string BuildLinksFileName()
        {
            return PageNumber + "_links.xml";
        }

        string BuildLabelFileName()
        {
            return PageNumber + "_label.txt";
        }

        string BuildMaskFileName()
        {
            return PageNumber + "_mask.png";
        }

        string BuildAuxiliaryFileName()
        {
            return PageNumber + "_aux.xml";
        }

        static string ExtensionOf(PageImageFormat format)
        {
            switch (format)
            {
            case PageImageFormat.Jpeg:
                return ".jpg";
            case PageImageFormat.Png:
                return ".png";
            default:
                return ".swf";
            }
        }

        private partial struct NumerationState
        {
            public static NumerationState Create(BookPage page, int numerationOffset, WideNumerationMode numerationMode)
            {
                return new NumerationState(page.NumerationIndex, page.IsWide, numerationOffset, numerationMode);
            }

            /// <summary>
            /// The number shown on the page: its place counted after the first NumerationOffset
            /// pages, "n-m" for a wide page that counts as two; empty for the pages before.
            /// </summary>
            public string FormatDisplayNumber()
            {
                int number = Index - NumerationOffset;
                if (number <= 0)
                    return string.Empty;
                if (IsWide && NumerationMode == WideNumerationMode.TwoPages)
                    return number + "-" + (number + 1);
                return number.ToString();
            }
        }

        private sealed partial class SourcePageMatcher
        {
            public bool Matches(IDataProperty property)
            {
                return ((IFileProperty)property).Name == ((IFileProperty)SourceProperty).Name;
            }
        }

        private sealed partial class BookTitleScope
        {
            public string ReadTitle()
            {
                return Page.Label.Text;
            }
        }
    }
}
