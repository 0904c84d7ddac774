/*
 * Holds a book as an ordered list of BookPage objects plus a cover page created on first use, with
 * the book's settings kept as named data properties. Adding, inserting, replacing, reconverting,
 * moving and removing pages keep three things in step: allPages, the PageLayout collection and the
 * PageOrder element group. After such a change the book lays pages out again, inserting or
 * dropping stub pages before wide pages, stores a layout string and sends a download list through
 * ExportBook. The constructor starts a background worker that takes pages from a concurrent queue
 * and builds their search indexes; an AutoResetEvent wakes it and a ManualResetEvent is set while
 * it is idle. Initialize must run before saving, loading or exporting, because every file path is
 * built from the PageLoadInfo it stores.
 */
namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
    using Garnevo.Utilities.Operations;
    using Garnevo.Utilities.XmlSerialization;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
    internal partial class Book : DataSchemaBase, IDataObjectHost, IDisposable
    {
        #region Static constructors

        /// <summary>
        /// Runs once for the type, so every Book instance shares one cover size and one page number
        /// generator.
        /// </summary>
        static Book()
        {
            // Bound passed to the image render, convert and load calls in SetCover, so stored
            // cover images fit this size.
            CoverImageSize = new System.Drawing.Size(430, 595);
            // Static and shared: page numbers for all books come from this one generator, and
            // ResetContent on any book resets it for all of them.
            PageNumberGenerator = new DataSchemaFactory();
        }

        #endregion

        #region Fields

        private static readonly System.Drawing.Size CoverImageSize;
        private static readonly DataSchemaFactory PageNumberGenerator;

        /// <summary>
        /// Pages in display order; LayoutPages derives PageIndex from this order and RenumberPages
        /// derives PageNumber from it.
        /// </summary>
        private readonly IList<BookPage> allPages;
        /// <summary>
        /// Written on the caller's thread by QueuePagesForIndexing and drained on the worker thread
        /// by ProcessIndexingQueue, hence the concurrent queue.
        /// </summary>
        private readonly ConcurrentQueue<BookPage> indexingQueue;
        /// <summary>
        /// Set while the worker is not processing the queue; it starts set, so ResetIndexGate
        /// returns at once when nothing was ever queued.
        /// </summary>
        private readonly ManualResetEvent indexingIdle;
        /// <summary>
        /// Wake-up flag for the worker; being auto-reset, one Set is consumed by one successful
        /// WaitOne(0) poll.
        /// </summary>
        private readonly AutoResetEvent indexingSignal;

        /// <summary>
        /// Null until the CoverPage getter first runs.
        /// </summary>
        private BookPage coverPage;
        /// <summary>
        /// Assigned in Initialize; while it is null, ExportBook does nothing, and the data, index
        /// and project folders it supplies are unavailable for file paths.
        /// </summary>
        private PageLoadInfo pageLoadInfo;
        /// <summary>
        /// True only inside RunWithSaveFilter; it makes ResetContent keep the pages and cover.
        /// </summary>
        private bool isResetSuppressed;
        /// <summary>
        /// Non-null only inside RunWithSaveFilter; IsPropertyWritable reads it to exclude
        /// properties by name.
        /// </summary>
        private SaveFilter saveFilter;
        /// <summary>
        /// Built on first use by DomainProperties so that TrySetPropertyValue can recognise the
        /// three domain properties.
        /// </summary>
        private IDataProperty[] domainProperties;
        /// <summary>
        /// Built on first use by ExportProperties; a change to any of these properties triggers
        /// ExportBook in TrySetPropertyValue.
        /// </summary>
        private IDataProperty[] exportProperties;

        #endregion

        #region Events

        /// <summary>
        /// Raised from OnPropertyChanged when the width or height property changes; the empty
        /// delegate lets every event here be raised without a null check.
        /// </summary>
        public event EventHandler SizeChanged = delegate { };

        /// <summary>
        /// Raised through RaisePagesChanged; as used here, the first flag is set after pages are
        /// added, the second after removal and the third after a move.
        /// </summary>
        public event EventHandler<PagesChangedArgs> PagesChanged = delegate { };

        /// <summary>
        /// Raised by OnPageJumpRequested with the page whose PageNumber matches the request.
        /// </summary>
        public event EventHandler<PageRequestArgs> PageRequested = delegate { };

        /// <summary>
        /// Forwards the cover page's ContentChanged event, which the CoverPage getter subscribes
        /// to.
        /// </summary>
        public event EventHandler CoverChanged = delegate { };

        /// <summary>
        /// Raised from OnPropertyChanged with a flag telling whether the new value equals the
        /// property's default.
        /// </summary>
        public event EventHandler<NameChangedArgs> PublicationNameChanged = delegate { };

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the collections, leaves the idle event set and the signal unset, and starts the
        /// indexing worker immediately, so every Book runs a background operation until Dispose
        /// cancels it.
        /// </summary>
        public Book()
        {
            indexingQueue = new ConcurrentQueue<BookPage>();
            indexingIdle = new ManualResetEvent(true);
            indexingSignal = new AutoResetEvent(false);
            allPages = new List<BookPage>();
            PageLayout = new PageCollection();
            StartIndexingWorker();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live list rather than a copy; a caller that removes pages while iterating
        /// must copy it first, as RemoveAllPages does.
        /// </summary>
        public IEnumerable<BookPage> Pages
        {
            get { return allPages; }
        }

        /// <summary>
        /// The filter is reapplied on every enumeration, so the result follows later changes to the
        /// list.
        /// </summary>
        public IEnumerable<BookPage> NonStubPages
        {
            get { return allPages.Where(page => !page.IsStub); }
        }

        public int PagesCount
        {
            get { return Pages.Count(); }
        }

        /// <summary>
        /// Created on first access as a new child tree node; PageIndex -1 keeps the cover out of
        /// the 1-based index sequence that LayoutPages assigns to content pages, and ContentChanged
        /// is subscribed only at creation, so only once.
        /// </summary>
        public BookPage CoverPage
        {
            get
            {
                if (coverPage == null)
                {
                    coverPage = PageFactory.Create<BookPage>(TreeNode.CreateChild());
                    coverPage.PageIndex = -1;
                    coverPage.ContentChanged += OnCoverPageChanged;
                }
                return coverPage;
            }
        }

        /// <summary>
        /// OnPropertyChanged handles this property by refreshing every page's state, but only when
        /// the book has pages.
        /// </summary>
        public int LastPageNumber
        {
            get { return ((IDataProperty<int>)LastPageNumberProperty).Value; }
            set { ((IDataProperty)LastPageNumberProperty).SetValue(value); }
        }

        public bool HasCustomCover
        {
            get { return ((IDataProperty<bool>)CustomCoverProperty).Value; }
        }

        /// <summary>
        /// Height over width, both cast to double; for example 595 / 430 gives about 1.38, and a
        /// zero width yields Infinity or NaN rather than an exception.
        /// </summary>
        public double AspectRatio
        {
            get { return (double)Height / (double)Width; }
        }

        public int Width
        {
            get { return WidthProperty.Value; }
            set
            {
                // Returns early when the value is unchanged, so the property is assigned only when
                // it really differs.
                if (WidthProperty.Value == value) return;
                WidthProperty.Value = value;
            }
        }

        public int Height
        {
            get { return HeightProperty.Value; }
            set
            {
                if (HeightProperty.Value == value) return;
                HeightProperty.Value = value;
            }
        }

        public bool IsLocked
        {
            get { return ((IDataProperty<bool>)LockedProperty).Value; }
        }

        public bool IsCoverBleedEnabled
        {
            get { return ((IDataProperty<bool>)CoverBleedProperty).Value; }
        }

        public bool IsCoverTrimEnabled
        {
            get { return ((IDataProperty<bool>)CoverTrimProperty).Value; }
        }

        public bool IsCoverSpineEnabled
        {
            get { return ((IDataProperty<bool>)CoverSpineProperty).Value; }
        }

        public string PublicationName
        {
            get { return ((IDataProperty<string>)PublicationNameProperty).Value; }
            set { ((IDataProperty<string>)PublicationNameProperty).Value = value; }
        }

        public string PublicationNameValue
        {
            get { return ((IDataProperty<string>)PublicationNameProperty).GetRawValue(); }
        }

        public string SearchIndexText
        {
            get { return ((IDataProperty<string>)SearchIndexProperty).Value; }
        }

        public bool HasInvalidDomains
        {
            // True only when domain filtering is on and either the domain name is null or empty or
            // the domain list is null or empty; with filtering off it is always false.
            get
            {
                return IsDomainFiltered && (string.IsNullOrEmpty(DomainName)
                    || CollectionHelper.IsNullOrEmpty(Domains));
            }
        }

        public bool IsDomainFiltered
        {
            get { return ((IDataProperty<bool>)DomainFilterProperty).Value; }
        }

        public string DomainName
        {
            get { return ((IDataProperty<string>)DomainNameProperty).Value; }
        }

        public IEnumerable<string> Domains
        {
            get { return DomainsProperty.Value; }
        }

        public bool IsExportEnabled
        {
            get { return ((IDataProperty<bool>)ExportEnabledProperty).Value; }
        }

        public string ExportFileName
        {
            get { return ((IDataProperty<string>)ExportFileNameProperty).Value; }
        }

        public IEnumerable<Uri> DownloadFiles
        {
            get { return ((ListDataProperty<Uri>)DownloadFilesProperty).Value; }
            set { ((IDataProperty)DownloadFilesProperty).SetRawValue(value); }
        }

        public bool IsSearchIndexed
        {
            get { return ((IDataProperty<bool>)SearchIndexedProperty).Value; }
        }

        public string SearchIndexPath
        {
            get { return ((IDataProperty<string>)SearchIndexPathProperty).Value; }
        }

        public string SearchIndexName
        {
            get { return ((IDataProperty<string>)SearchIndexNameProperty).Value; }
        }

        public SearchScope CurrentSearchScope
        {
            get
            {
                // A null value, or one equal to none of the three decoded constants, falls through
                // to the ArgumentOutOfRangeException below.
                string value = ((IDataProperty<string>)SearchScopeProperty).Value;
                if (value != null)
                {
                    if (string.Equals(value, StringDecoder.Decode("")))
                        return SearchScope.Blank;
                    if (string.Equals(value, StringDecoder.Decode("oMPOZMKVZL`LTVQ`SVQT`K^MXZK`lzsy")))
                        return SearchScope.Self;
                    if (string.Equals(value, StringDecoder.Decode("")))
                        return SearchScope.Parent;
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Created in the constructor and bound to the tree node and this book in Initialize.
        /// </summary>
        public PageCollection PageLayout { get; private set; }

        /// <summary>
        /// Receives the page order through UpdatePageOrder and per-page insert, remove and move
        /// calls; its results decide whether PagesChanged is raised.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "PagesInterop")]
        public ElementGroup PageOrder { get; private set; }

        /// <summary>
        /// Target of the download list that ExportBook sends through CallFunction.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "DownloadFilesInterop")]
        public ElementGroup DownloadFileQueue { get; private set; }

        /// <summary>
        /// Assigned in Initialize; it builds the download list in ExportBook and the page order
        /// string in UpdatePageOrder.
        /// </summary>
        public ExportFormat Exporter { get; private set; }

        /// <summary>
        /// Used by TrySetPropertyValue as the fallback setter for properties this class does not
        /// handle itself.
        /// </summary>
        private DataPropertyBag PropertyBag
        {
            get { return (DataPropertyBag)Properties; }
        }

        /// <summary>
        /// This accessor and the ones below look the property up by a name from
        /// StringDecoder.Decode through GetProperty on each call.
        /// </summary>
        private ImageFileDataProperty CoverImageProperty
        {
            get { return this.GetProperty<ImageFileDataProperty>(StringDecoder.Decode("}PPT|PIZM")); }
        }

        private BooleanDataProperty CustomCoverProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("w^LjLZM}PPT|PIZM")); }
        }

        private DimensionDataProperty WidthProperty
        {
            get { return this.GetProperty<DimensionDataProperty>(StringDecoder.Decode("")); }
        }

        private DimensionDataProperty HeightProperty
        {
            get { return this.GetProperty<DimensionDataProperty>(StringDecoder.Decode("")); }
        }

        private DimensionDataProperty ThumbnailMaxWidthProperty
        {
            get { return this.GetProperty<DimensionDataProperty>(StringDecoder.Decode("kWJR]r^GhV[KW")); }
        }

        private DimensionDataProperty ThumbnailMaxHeightProperty
        {
            get { return this.GetProperty<DimensionDataProperty>(StringDecoder.Decode("kWJR]r^GwZVXWK")); }
        }

        private BooleanDataProperty LockedProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); }
        }

        private StringDataProperty SearchIndexProperty
        {
            get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("lZ^M\\WvQ[ZG")); }
        }

        private StringDataProperty PageLayoutProperty
        {
            get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("o^XZkFOZwZSOZM")); }
        }

        private StringDataProperty PublicationNameProperty
        {
            get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("oJ]SV\\^KVPQq^RZ")); }
        }

        private IntDataProperty LastPageNumberProperty
        {
            get { return this.GetProperty<IntDataProperty>(StringDecoder.Decode("yVMLKo^XZqJR]ZM")); }
        }

        private BooleanDataProperty DomainFilterProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); }
        }

        private StringDataProperty DomainNameProperty
        {
            get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("lHYo^LLHPM[")); }
        }

        private ListDataProperty<string> DomainsProperty
        {
            get { return this.GetProperty<ListDataProperty<string>>(StringDecoder.Decode("{PR^VQL")); }
        }

        /// <summary>
        /// The array is filled on the first read, using the property instances returned at that
        /// moment.
        /// </summary>
        private IEnumerable<IDataProperty> DomainProperties
        {
            get
            {
                if (domainProperties == null)
                    domainProperties = new IDataProperty[] { DomainFilterProperty, DomainNameProperty, DomainsProperty };
                return domainProperties;
            }
        }

        private BooleanDataProperty ExportEnabledProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("jLZo[Y~L{PHQSP^[")); }
        }

        private StringDataProperty ExportFileNameProperty
        {
            get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("o[YyVSZq^RZ")); }
        }

        private UriListProperty DownloadFilesProperty
        {
            get { return this.GetProperty<UriListProperty>(StringDecoder.Decode("{PHQSP^[yVSZjMVL")); }
        }

        private IEnumerable<IDataProperty> ExportProperties
        {
            get
            {
                if (exportProperties == null)
                    exportProperties = new IDataProperty[] { ExportEnabledProperty, ExportFileNameProperty, DownloadFilesProperty };
                return exportProperties;
            }
        }

        private BooleanDataProperty CoverBleedProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("}PPTlTVQoMPOZMKVZL`KP\\}JKKPQiVLV]SZ")); }
        }

        private BooleanDataProperty CoverTrimProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("}PPTlTVQoMPOZMKVZL`Q^IVX^KVPQoS^FiVLV]SZ")); }
        }

        private BooleanDataProperty CoverSpineProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("}PPTlTVQoMPOZMKVZL`]PPTR^MTL}JKKPQiVLV]SZ")); }
        }

        private BooleanDataProperty SearchIndexedProperty
        {
            get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); }
        }

        private StringDataProperty SearchIndexPathProperty
        {
            get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("")); }
        }

        private StringDataProperty SearchIndexNameProperty
        {
            get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`SVQT`JMS")); }
        }

        private EnumDataProperty SearchScopeProperty
        {
            get { return this.GetProperty<EnumDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`SVQT`K^MXZK")); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Must be called before saving, loading, exporting or indexing, since those read folders
        /// from loadInfo and call Exporter.
        /// </summary>
        public void Initialize(PageLoadInfo loadInfo, ExportFormat exporter)
        {
            pageLoadInfo = loadInfo;
            Exporter = exporter;
            PageLayout.Initialize(TreeNode, this);
        }

        /// <summary>
        /// Wraps ProcessIndexingQueue in an operation from OperationFactory and starts it; the
        /// returned operation is kept so Dispose can cancel it.
        /// </summary>
        private void StartIndexingWorker()
        {
            indexingOperation = OperationFactory.CreateDataProcessor(
            OperationFactory.CreateOperation(new OperationExecutionDelegate(ProcessIndexingQueue), true));
            indexingOperation.Execute();
        }

        /// <summary>
        /// Creates one page on a new child tree node, appends it when insertIndex is negative or
        /// inserts it at that position otherwise, and raises PagesChanged as an addition. It
        /// neither lays pages out again nor updates PageOrder; callers such as InsertStub do that.
        /// </summary>
        public BookPage AddPage(ImageSource source, int insertIndex = -1)
        {
            var isStubPage = source is PageStub;

            // Создать страницу.
            BookPage result = PageFactory.Create<BookPage>(TreeNode.CreateChild());

            // The source's preferred page number is passed to the shared generator, and the
            // returned value becomes the page's id.
            var id = PageNumberGenerator.Allocate(source.PreferredPageNumber);
            if (isStubPage)
                result.InitializeStub(id, (PageStub)source);
            else
                result.Initialize(pageLoadInfo, id, source);

            // Добавить созданную страницу в набор.
            if (insertIndex >= 0) allPages.Insert(insertIndex, result);
            else allPages.Add(result);
            AttachPage(result);

            // Stub pages are skipped here, so adding a stub never changes the thumbnail limits.
            if (!isStubPage) UpdateThumbnailSize();

            RaisePagesChanged(new PagesChangedArgs(true, false, false));

            return result;
        }

        /// <summary>
        /// Passes a copy because RemovePages removes entries from allPages; enumerating the live
        /// list while it changes would make List throw InvalidOperationException.
        /// </summary>
        public void RemoveAllPages()
        {
            RemovePages(CollectionHelper.Copy(Pages));
        }

        public void AppendPages(IEnumerable<BookPage> pages, IBackupOperation reporter)
        {
            // Inserting at the current count puts the pages after the last one.
            InsertPages(pages, Pages.Count(), reporter);
        }

        /// <summary>
        /// Replaces the pages whose PageNumber is in selectedPageIDs by inserting the new pages
        /// where the earliest selected page stood. For example, selected pages at positions 3, 5
        /// and 6 give index 3. The index is taken before removal, and since every removed page sits
        /// at or after it, position 3 stays valid. Removal passes isReplacing true, so layout and
        /// export run once, inside InsertPages.
        /// </summary>
        public void ReplacePages(IEnumerable<BookPage> pages, List<int> selectedPageIDs, IBackupOperation reporter)
        {
            List<BookPage> replacedPages = allPages
            .Where(page => selectedPageIDs.Contains(page.PageNumber)).ToList();
            int index = allPages
            .Where(page => selectedPageIDs.Contains(page.PageNumber))
            .Min(page => allPages.IndexOf(page));

            RemovePagesCore(replacedPages, true);
            InsertPages(pages, index, reporter);
        }

        /// <summary>
        /// Inserts at index, ignores a negative index, and reports progress per page plus once each
        /// for page order, layout and export. The pages sequence is enumerated several times, so it
        /// should give the same items each time.
        /// </summary>
        public void InsertPages(IEnumerable<BookPage> pages, int index, IBackupOperation reporter)
        {
            if (index < 0) return;

            var reportingProcess = reporter != null;

            // Тотал прогресса: количество вставляемых страниц + вспомогательные дейсвтия.
            var progressTotal = pages.Count() + 3;

            var operationsCount = 0;

            var pagesList = pages.ToList();

            // Walking backwards and always inserting at the same index keeps input order:
            // inserting A, B, C at 2 puts C at 2, then B at 2 pushes C to 3, then A at 2 gives A,
            // B, C at 2 to 4.
            for (int i = pagesList.Count - 1; i >= 0; i--)
            {
                var page = pagesList[i];
                allPages.Insert(index, page);
                AttachPage(page);
                page.SetBookTitle(this, false);
                page.SetBookDescription(this, false);

                if (reportingProcess)
                    OperationFactory.ReportProgress(reporter, ++operationsCount, progressTotal);
            }

            // The result of sending the new order to PageOrder decides whether file metrics,
            // thumbnail size and the PagesChanged event are updated at the end.
            var pageOrderChanged = UpdatePageOrder();

            if (reportingProcess)
                OperationFactory.ReportProgress(reporter, ++operationsCount, progressTotal);

            RefreshPageLayout();

            if (reportingProcess)
                OperationFactory.ReportProgress(reporter, ++operationsCount, progressTotal);

            ExportBook();

            if (reportingProcess)
                OperationFactory.ReportProgress(reporter, ++operationsCount, progressTotal);

            if (pageOrderChanged)
            {
                foreach (var bookPage in pages)
                    bookPage.UpdateFileMetrics();

                UpdateThumbnailSize();
                RaisePagesChanged(new PagesChangedArgs(true, false, false));
            }
        }

        /// <summary>
        /// Swaps pages in place: each key is the PageNumber of an existing page and each value is
        /// its replacement, which takes the same list position. Keys that match no page are
        /// skipped, and SingleOrDefault throws InvalidOperationException if two pages share a
        /// number.
        /// </summary>
        public void ReconvertPages(IDictionary<int, BookPage> replacementPages, IBackupOperation reporter)
        {
            if (replacementPages.Count == 0) return;

            var reportingProcess = reporter != null;

            // Two extra steps, one for layout and one for export.
            var progressTotal = replacementPages.Count() + 2;

            var operationsCount = 0;
            var pagesHasBeenChanged = false;

            foreach (var replacementPage in replacementPages)
            {
                // Counted before the skip checks, so the two final increments bring the count to
                // its total; for 3 entries the last report is 5 of 5.
                operationsCount++;

                var newPage = replacementPage.Value;

                BookPage recvertedPage = Pages.SingleOrDefault(p => p.PageNumber == replacementPage.Key);

                if (recvertedPage == null)
                    continue;

                var recvertedPageIndex = allPages.IndexOf(recvertedPage);
                // The PageNumber of the following page, or -1 when the page is last, tells
                // PageOrder.InsertElements where to place the new page; it is read before the old
                // page is removed.
                var recvertedPageNextIndex = recvertedPageIndex + 1 < allPages.Count
                ? allPages[recvertedPageIndex + 1].PageNumber : -1;

                // isReplacing true defers layout, export and the thumbnail update to the end of
                // this method.
                RemovePagesCore(new[] { recvertedPage }, true);
                allPages.Insert(recvertedPageIndex, newPage);
                AttachPage(newPage);

                newPage.SetBookTitle(this, false);
                newPage.SetBookDescription(this, false);

                // The change set covers the properties of the new page's child elements that
                // belong to its data properties, together with its link properties.
                var pageProperties = newPage.ChildElements.SelectProperties(newPage.DataProperties);
                var changeProperties = pageProperties.Union(newPage.LinkProperties);
                PageChangeSet changeSet = newPage.ChildElements.CreateChangeSet(changeProperties);

                // When PageOrder refuses the insert, the page stays in allPages but its file
                // metrics and progress report are skipped.
                if (!PageOrder.InsertElements(changeSet, recvertedPageNextIndex))
                    continue;

                newPage.UpdateFileMetrics();
                if (!pagesHasBeenChanged) pagesHasBeenChanged = true;

                if (reportingProcess)
                    OperationFactory.ReportProgress(reporter, operationsCount, progressTotal);
            }

            RefreshPageLayout();

            if (reportingProcess)
                OperationFactory.ReportProgress(reporter, ++operationsCount, progressTotal);

            ExportBook();

            if (reportingProcess)
                OperationFactory.ReportProgress(reporter, ++operationsCount, progressTotal);

            if (pagesHasBeenChanged)
            {
                UpdateThumbnailSize();
                RaisePagesChanged(new PagesChangedArgs(true, false, false));
            }
        }

        /// <returns>Were pages are deleted actually.</returns>
        public bool RemovePages(IEnumerable<BookPage> pagesToDelete)
        {
            // Public removal; unlike replacement, it also lays pages out again and exports.
            return RemovePagesCore(pagesToDelete, false);
        }

        /// <summary>
        /// Removes pages from PageLayout and allPages, unsubscribes from them and disposes them,
        /// then removes their numbers from PageOrder. The return value is PageOrder's result, and
        /// only when it is true are page files cleaned up, titles of pages whose layout changed
        /// refreshed and PagesChanged raised.
        /// </summary>
        private bool RemovePagesCore(IEnumerable<BookPage> pagesToDelete, bool isReplacing)
        {
            // Clears the change tracking first, so GetChangedPages below reports only pages
            // affected by this removal.
            PageLayout.ResetChanges();

            foreach (var page in pagesToDelete)
            {
                if (PageLayout.Contains(page)) PageLayout.Remove(page);

                UnsubscribeToPageEvents(page);
                allPages.Remove(page);
                page.Dispose();
            }

            var changedPages = PageLayout.GetChangedPages();

            // The numbers are copied into a collection before PageOrder receives them.
            var subscriptionChanged = PageOrder.RemoveElements(
            CollectionHelper.Copy(pagesToDelete.Select(page => page.PageNumber)));

            // During replacement the caller lays pages out and exports once, after inserting the
            // new pages.
            if (!isReplacing)
            {
                RefreshPageLayout();
                ExportBook();
            }

            if (subscriptionChanged)
            {
                foreach (var page in pagesToDelete)
                    page.CleanUpFiles();

                foreach (var page in changedPages)
                    page.SetBookTitle(this, true);

                if (!isReplacing) UpdateThumbnailSize();
                RaisePagesChanged(new PagesChangedArgs(false, true, false));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Moves each page to just before followingPage, or to the end when followingPage is null
        /// or not in the list, then tells PageOrder and lays pages out again. Progress counts one
        /// step per page plus two; no export is done.
        /// </summary>
        public void MovePagesBefore(IEnumerable<BookPage> pages, BookPage followingPage, IBackupOperation reporter)
        {
            var reportingProcess = reporter != null;
            var progressTotal = pages.Count() + 2;
            var operationProgress = 0;

            foreach (var page in pages)
            {
                operationProgress++;

                allPages.Remove(page);
                // Looked up after the removal, because removing a page that stood earlier shifts
                // followingPage down by one; for example, moving the page at 1 before the page at
                // 4 removes it and then inserts it at 3.
                var followingPageIndex = allPages.IndexOf(followingPage);

                if (followingPageIndex < 0)
                    allPages.Add(page);
                else allPages.Insert(followingPageIndex, page);

                if (reportingProcess) OperationFactory.ReportProgress(reporter, operationProgress, progressTotal);
            }

            var additinalSubscriptionChanged = PageOrder.MoveElements(
            pages.Select(page => page.PageNumber).ToList(), followingPage != null ? followingPage.PageNumber : -1);

            if (reportingProcess) OperationFactory.ReportProgress(reporter, ++operationProgress, progressTotal);

            RefreshPageLayout();

            if (reportingProcess) OperationFactory.ReportProgress(reporter, ++operationProgress, progressTotal);

            if (additinalSubscriptionChanged)
            {
                RaisePagesChanged(new PagesChangedArgs(false, false, true));
            }
        }

        /// <summary>
        /// With pages null the whole index file is rebuilt; otherwise only the given pages are
        /// updated. The index file's path, relative to the project folder, is then stored in
        /// SearchIndexProperty and the property value is stored.
        /// </summary>
        public void UpdateSearchIndex(IBackupOperation reporter, IEnumerable<BookPage> pages = null)
        {
            var dataPath = GetSearchIndexFilePath();

            if (pages == null)
                PageLayout.SearchIndexer.Update(dataPath, reporter);
            else
                PageLayout.SearchIndexer.UpdatePages(dataPath, pages, reporter);

            ((IDataProperty)SearchIndexProperty).SetRawValue(EmptyStringCheck.GetRelativePath(dataPath, pageLoadInfo.ProjectFolder));
            ((IDataProperty)SearchIndexProperty).StorePropertyValue();
        }

        /// <summary>
        /// Captures the book's state in a SchemaStoreSection, which is one of the two document
        /// types CanAcceptDocument accepts.
        /// </summary>
        public SchemaStoreSection CreateMemento()
        {
            var memento = new SchemaStoreSection();
            memento.InitializeFrom(this);
            return memento;
        }

        /// <summary>
        /// Resets the properties while saveFilter keeps the excluded names unwritable and
        /// isResetSuppressed keeps pages and cover. The finally block clears both even when Reset
        /// throws.
        /// </summary>
        public void RunWithSaveFilter(SaveFilter filter)
        {
            try
            {
                isResetSuppressed = true;
                saveFilter = filter;

                Reset();
            }
            finally
            {
                saveFilter = null;
                isResetSuppressed = false;
            }
        }

        /// <summary>
        /// Without a custom cover, the first page supplies the cover image: its file path when its
        /// source is ImageData, otherwise its original image path. Pages are then renumbered before
        /// the book store is written, so the saved numbers run 1 to n.
        /// </summary>
        public void SaveBook(IBackupOperation reporter)
        {
            BookPage firstBookPage;

            if (!HasCustomCover && Pages.Count() > 0)
            {
                firstBookPage = Pages.First();
                Uri imagePath;

                if (firstBookPage.Source is ImageData)
                    imagePath = new Uri(firstBookPage.FilePath);
                else
                    imagePath = new Uri(firstBookPage.Images.Original.Path);

                // Goes through SetCover with fromProperty false, so the image is stored under the
                // data folder and the custom cover flag is left unchanged.
                SetCoverFromUri(imagePath);
            }

            RenumberPages(reporter);

            var bookFilePath = GetDataFilePath(StringDecoder.Decode("}PPT\u0011GRS"));
            SchemaStoreBase store = ExportStore();
            XmlFileSerializer.Save<SchemaStoreBase>(store, bookFilePath, null);
        }

        /// <summary>
        /// Blocks the caller until the indexing worker is idle; it returns at once when no batch is
        /// in progress.
        /// </summary>
        public void ResetIndexGate()
        {
            indexingIdle.WaitOne();
        }

        /// <summary>
        /// Syncs cover properties first, so the cover store holds the most common page values, then
        /// writes the cover store and one collection of all page stores to two files in the data
        /// folder.
        /// </summary>
        public void SavePageFiles()
        {
            SyncCoverPageProperties();

            var coverFilePath = GetDataFilePath(StringDecoder.Decode("{ZY^JSKo^XZoMPOL\u0011GRS"));
            SchemaStoreBase coverStore = CoverPage.ExportStore();
            XmlFileSerializer.Save<SchemaStoreBase>(coverStore, coverFilePath, null);

            var collection = new BookPageCollection();
            foreach (var page in Pages)
            {
                SchemaStoreBase pageStore = page.ExportStore();
                // Each page's exported store is cast to SchemaStoreDocument, the type that
                // BookPageCollection holds and LoadPageFiles reads back.
                collection.Add((SchemaStoreDocument)pageStore);
            }

            var pagesFilePath = GetDataFilePath(StringDecoder.Decode("o^XZoMPOL\u0011GRS"));
            XmlFileSerializer.Save<BookPageCollection>(collection, pagesFilePath, null);
        }

        /// <summary>
        /// A missing book file leaves the book unchanged.
        /// </summary>
        public void LoadBook()
        {
            var bookFilePath = GetDataFilePath(StringDecoder.Decode("}PPT\u0011GRS"));
            if (!File.Exists(bookFilePath)) return;

            SchemaStoreCollection store = XmlFileSerializer.Load<SchemaStoreCollection>(bookFilePath, null);
            Import(store);
        }

        /// <summary>
        /// The cover is imported first because each page copies its links from the cover before its
        /// own document is applied. Pages with no matching document keep only those links, and
        /// SingleOrDefault throws if two documents share a page number.
        /// </summary>
        public void LoadPageFiles()
        {
            var coverFilePath = GetDataFilePath(StringDecoder.Decode("{ZY^JSKo^XZoMPOL\u0011GRS"));
            if (File.Exists(coverFilePath))
            {
                SchemaStoreDocument coverStore = XmlFileSerializer.Load<SchemaStoreDocument>(coverFilePath, null);
                CoverPage.Import(coverStore);
            }

            var pagesFilePath = GetDataFilePath(StringDecoder.Decode("o^XZoMPOL\u0011GRS"));
            if (!File.Exists(pagesFilePath)) return;

            BookPageCollection collection = XmlFileSerializer.Load<BookPageCollection>(pagesFilePath, null);

            foreach (var page in Pages)
            {
                page.CopyLinksFrom(CoverPage, false);
                int pageNumber = page.PageNumber;

                SchemaStoreDocument document = collection.Documents
                .SingleOrDefault(pageDocument => pageDocument.PageNumber == pageNumber);

                if (document == null) continue;

                page.Import(document);
                page.ResetWideLayout();
            }

            // Lays pages out again because the imported documents may change the wide flags the
            // layout depends on.
            RefreshPageLayout();
        }

        /// <summary>
        /// Compares against the highest PageIndex, a layout position, not against PageNumber. For
        /// example, with PageIndex values up to 12, a stored value of 15 is reset and 10 is kept.
        /// With no pages the value is always reset, and while loading nothing is checked.
        /// </summary>
        private void ValidateLastPageNumber()
        {
            if (IsLoading) return;

            bool isValid;
            if (Pages.Any())
            {
                int lastPageNumber = ((IDataProperty<int>)LastPageNumberProperty).Value;
                isValid = lastPageNumber <= Pages.Max(page => page.PageIndex);
            }
            else isValid = false;

            if (!isValid) ((IDataProperty)LastPageNumberProperty).ResetValue(true);
        }

        /// <summary>
        /// The order matters: LayoutPages assigns PageIndex values, the check then uses them, and
        /// the layout string is built from the final list.
        /// </summary>
        public void RefreshPageLayout()
        {
            LayoutPages();
            ValidateLastPageNumber();
            ((IDataProperty<string>)PageLayoutProperty).Value = GetPageLayoutString();
        }

        /// <summary>
        /// Skips pages already waiting; Contains scans the queue once per page. The idle event is
        /// reset before the worker is signalled, so ResetIndexGate called after this method waits
        /// for the batch.
        /// </summary>
        public void QueuePagesForIndexing(IEnumerable<BookPage> pages)
        {
            foreach (var page in pages)
            {
                if (!indexingQueue.Contains(page)) indexingQueue.Enqueue(page);
            }

            indexingIdle.Reset();
            indexingSignal.Set();
        }

        /// <summary>
        /// Unsubscribes from and forgets all pages without disposing them or touching PageLayout
        /// and PageOrder, so the caller keeps usable page objects.
        /// </summary>
        public void DetachAllPages()
        {
            foreach (var page in allPages)
                UnsubscribeToPageEvents(page);

            allPages.Clear();
        }

        /// <summary>
        /// Disposes every page but leaves them in allPages, and cancels the worker only if the
        /// operation reports it can be cancelled now. It also unregisters the two function handlers
        /// that RegisterHandlers added.
        /// </summary>
        public void Dispose()
        {
            foreach (var page in allPages)
            {
                UnsubscribeToPageEvents(page);
                page.Dispose();
            }

            if (indexingOperation.CanCancelNow)
                indexingOperation.Cancel();

            Properties.UnregisterFunctionHandler(StringDecoder.Decode("vQYPMRzQ[ySVO"));
            Properties.UnregisterFunctionHandler(StringDecoder.Decode("lZSZ\\Ko^XZ"));
        }

        /// <summary>
        /// Replaces each occurrence of one decoded suffix with the other in the stored index path;
        /// reverse picks the direction, and a null path is left as it is. The new text is set as
        /// the raw value and not stored, unlike in UpdateSearchIndex.
        /// </summary>
        public void ToggleSearchIndexSuffix(bool reverse)
        {
            if (((IDataProperty<string>)SearchIndexProperty).Value == null) return;

            string oldSuffix = reverse ? StringDecoder.Decode("\u0011GRS") : StringDecoder.Decode("\u0011LHY");
            string newSuffix = reverse ? StringDecoder.Decode("\u0011LHY") : StringDecoder.Decode("\u0011GRS");

            ((IDataProperty)SearchIndexProperty).SetRawValue(
            ((IDataProperty<string>)SearchIndexProperty).Value.Replace(oldSuffix, newSuffix));
        }

        /// <summary>
        /// Builds the download list as path and size pairs and sends it to DownloadFileQueue. When
        /// export is enabled the export file comes first, with its path relative to the project
        /// folder and a size equal to totalSize or, without it, the sum of FileLength over pages
        /// that have a file path. Each download URI follows: local files get a path relative to the
        /// export folder and their length on disk, others keep their URI text and size 0.
        /// </summary>
        public void ExportBook(long? totalSize = null)
        {
            if (pageLoadInfo == null) return;

            var downloadFiles = new List<Tuple<string, long>>();

            if (IsExportEnabled)
            {
                string exportFilePath = Path.Combine(pageLoadInfo.ExportFolder,
                string.Concat(ExportFileName, StringDecoder.Decode("\u0011O[Y")));
                string relativePath = EmptyStringCheck.GetRelativePath(exportFilePath, pageLoadInfo.ProjectFolder);

                long exportSize;
                if (!totalSize.HasValue)
                    exportSize = Pages.Where(page => page.HasFilePath).Sum(page => page.FileLength);
                else
                    exportSize = totalSize.Value;

                downloadFiles.Add(new Tuple<string, long>(relativePath, exportSize));
            }

            foreach (Uri file in DownloadFiles)
            {
                string fileName = file.ToString();
                int fileSize = 0;

                if (ImageUriChecker.IsLocalFile(file))
                {
                    fileName = EmptyStringCheck.GetRelativePath(file.LocalPath, pageLoadInfo.ExportFolder);
                    fileSize = (int)new FileInfo(file.LocalPath).Length;
                }

                downloadFiles.Add(new Tuple<string, long>(fileName, fileSize));
            }

            string downloadList = Exporter.BuildDownloadList(downloadFiles);
            var request = new ExportRequest(DownloadFileQueue.GetHostId(), DownloadFileQueue.GetFunctionName(), downloadList);

            ((IFunctionInvoker)DownloadFileQueue).CallFunction(request);
        }

        /// <summary>
        /// Iterates the pages PageLayout returns, not allPages.
        /// </summary>
        public void RefreshAllPageLinks()
        {
            foreach (var page in PageLayout.GetPages())
            {
                page.SetBookTitle(this, true);
                page.SetBookDescription(this, true);
            }
        }

        /// <summary>
        /// Same type as the document LoadBook reads back.
        /// </summary>
        protected override SchemaStoreBase CreateDocument()
        {
            return new SchemaStoreCollection();
        }

        /// <summary>
        /// The base reset always runs. Unless suppressed, all pages are then removed, the shared
        /// number generator is reset for every book, and the cover and layout are cleared.
        /// </summary>
        protected override void ResetContent()
        {
            base.ResetContent();

            if (isResetSuppressed) return;

            RemoveAllPages();
            PageNumberGenerator.Reset();
            CoverPage.Reset();
            PageLayout.Clear();
        }

        protected override bool CanAcceptDocument(SchemaStoreBase document)
        {
            if (!base.CanAcceptDocument(document)) return false;

            // Accepts only the section type from CreateMemento and the collection type from
            // CreateDocument.
            return document is SchemaStoreSection || document is SchemaStoreCollection;
        }

        protected override void RegisterHandlers()
        {
            base.RegisterHandlers();

            // Both function names go to the same OnPageJumpRequested handler; Dispose unregisters
            // both.
            Properties.RegisterFunctionHandler(StringDecoder.Decode("vQYPMRzQ[ySVO"),
            new Action<DocumentChangeArgs>(OnPageJumpRequested));
            Properties.RegisterFunctionHandler(StringDecoder.Decode("lZSZ\\Ko^XZ"),
            new Action<DocumentChangeArgs>(OnPageJumpRequested));
        }

        protected override bool IsPropertyWritable(IDataProperty property)
        {
            if (!base.IsPropertyWritable(property)) return false;

            // Without a filter, every property the base allows is writable; with one, the names it
            // excludes are refused.
            return saveFilter == null || !saveFilter.Excludes(((NamedDataProperty)property).Name);
        }

        /// <summary>
        /// Returns false only for a last page number change on a book with no pages; other changes
        /// return true after any event is raised.
        /// </summary>
        protected override bool OnPropertyChanged(IDataProperty property)
        {
            if (object.ReferenceEquals(property, HeightProperty) || object.ReferenceEquals(property, WidthProperty))
            {
                SizeChanged(this, EventArgs.Empty);
            }
            else if (object.ReferenceEquals(property, LastPageNumberProperty))
            {
                if (Pages.Count() == 0) return false;

                RefreshPageStates();
            }
            else if (object.ReferenceEquals(property, PublicationNameProperty))
            {
                var args = new NameChangedArgs(property.GetDefaultValue() == property.GetValue());
                PublicationNameChanged(this, args);
            }

            return true;
        }

        /// <summary>
        /// The cover image goes through SetCover with fromProperty true, and its result decides
        /// acceptance. Domain properties are accepted without further work, export properties
        /// trigger ExportBook, and the rest go to the property bag.
        /// </summary>
        protected override bool TrySetPropertyValue(IDataProperty property)
        {
            if (object.ReferenceEquals(property, CoverImageProperty))
                return SetCover(((IDataProperty<Uri>)CoverImageProperty).Value, true);

            if (DomainProperties.Contains(property))
                return true;

            if (ExportProperties.Contains(property))
            {
                ExportBook();
                return true;
            }

            return PropertyBag.SetPropertyValue(property);
        }

        /// <summary>
        /// Sets each syncable cover property to the value most pages share, then has every page
        /// copy links from the cover. Notifications on book, pages and cover are suspended
        /// meanwhile. With no pages, nothing changes.
        /// </summary>
        private void SyncCoverPageProperties()
        {
            if (allPages.Count == 0) return;

            SuspendNotifications(true);

            foreach (var property in CoverPage.DataProperties.Where(IsSyncableProperty))
            {
                string propertyName = ((NamedDataProperty)property).Name;

                // GroupBy keeps groups in first-appearance order, so ties go to the value met
                // first in page order. For example, values A, B, B, A, C give counts 2, 2 and 1,
                // and A is chosen.
                var valueGroups = allPages.GroupBy(page => page.GetProperty<IDataProperty>(propertyName).GetValue());
                int maxCount = valueGroups.Max(group => group.Count());
                var mostCommonGroup = valueGroups.First(group => group.Count() == maxCount);

                object currentValue = property.GetValue();
                // Set only when different, to avoid needless writes.
                if (!object.Equals(mostCommonGroup.Key, currentValue)) property.SetValue(mostCommonGroup.Key);
            }

            foreach (var page in Pages)
                page.CopyLinksFrom(CoverPage, true);

            // The first page is never wide, the same rule LayoutPages applies.
            allPages[0].IsWide = false;

            SuspendNotifications(false);
        }

        private bool IsSyncableProperty(IDataProperty property)
        {
            // A property is excluded when the cover's child elements define it, when its name
            // equals one of the fixed decoded names, or when it is in BookPage's excluded list.
            string name = ((NamedDataProperty)property).Name;

            bool isExcluded = CoverPage.ChildElements.GetPropertyNames().Contains(name)
                || string.Equals(name, StringDecoder.Decode("wZ^[ZM"))
                || string.Equals(name, StringDecoder.Decode(""))
                || string.Equals(name, StringDecoder.Decode("lVQXSZo^XZyVSZlVEZ"))
                || string.Equals(name, StringDecoder.Decode("ePPRZ[o^XZyVSZlVEZ"))
                || string.Equals(name, StringDecoder.Decode(""))
                || string.Equals(name, StringDecoder.Decode(""))
                || PageConstants.BookPage.ExcludedPropertyNames.Contains(name);

            return !isExcluded;
        }

        /// <summary>
        /// The new page copies the book's current suspension state, so a page attached while
        /// notifications are suspended stays quiet too.
        /// </summary>
        private void AttachPage(BookPage page)
        {
            page.Properties.SetNotificationsSuspended(Properties.AreNotificationsSuspended());
            SubscribeToPageEvents(page);
        }

        public void SetCoverFromUri(Uri coverUri)
        {
            SetCover(coverUri, false);
        }

        /// <summary>
        /// Returns false when a custom cover exists and the call does not come from the property. A
        /// local file is turned into an image in the data folder, and its URI replaces the input;
        /// other URIs are used as they are. On success, a call from the property marks the cover as
        /// custom, and any other call resets the property and stores the URI as raw value.
        /// </summary>
        private bool SetCover(Uri coverUri, bool fromProperty)
        {
            if (HasCustomCover && !fromProperty) return false;

            Uri resultUri = coverUri;

            if (ImageUriChecker.IsLocalFile(coverUri))
            {
                try
                {
                    System.Drawing.Bitmap coverImage;

                    // One extension is opened with ImageLoader and its first frame is rendered at
                    // the cover size; a second is first converted to a temporary file with another
                    // extension and then loaded; any other file is loaded directly.
                    if (string.Equals(StringDecoder.Decode("\u0011O[Y"), ExportHelper.GetExtension(coverUri.LocalPath)))
                    {
                        ImageLoader loader = ServiceLocator.Resolve<ImageLoader>();
                        // If the file cannot be opened, the method returns false without clearing
                        // the cover property.
                        if (!loader.Open(coverUri.LocalPath, string.Empty)) return false;

                        using (ImageFrame frame = loader.GetFirstFrame())
                            coverImage = frame.Render(0, CoverImageSize, true);
                    }
                    else if (string.Equals(StringDecoder.Decode("\u0011LHY"), ExportHelper.GetExtension(coverUri.LocalPath)))
                    {
                        string tempFilePath = Path.GetTempFileName();
                        tempFilePath = Path.ChangeExtension(tempFilePath, StringDecoder.Decode("\u0011UOX"));

                        System.Drawing.Size convertedSize;
                        ImageConverter.Convert(coverUri.LocalPath, tempFilePath, CoverImageSize, out convertedSize);
                        coverImage = ImageFile.Load(tempFilePath, CoverImageSize, false);
                    }
                    else coverImage = ImageFile.Load(coverUri.LocalPath, CoverImageSize, false);

                    string coverFilePath = GetDataFilePath(StringDecoder.Decode("\\PIZM\u0011OQX"));
                    ImageFile.Save(coverImage, coverFilePath);
                    resultUri = new Uri(coverFilePath);
                }
                catch (ArgumentException exception)
                {
                    var dataException = new DataException(
                    Garnevo.Publisher2.Translations.Projects.Projects.InvalidBookCoverFileMessage, exception);

                    // A failure from the property setter is only logged; any other failure is also
                    // reported to the user as a warning. Either way the cover property is cleared.
                    if (fromProperty) ErrorLogger.Log(dataException);
                    else ErrorLogger.Report(dataException, ErrorSeverityLevel.Warning, true);

                    ((IDataProperty<Uri>)CoverImageProperty).Value = null;
                    return false;
                }
            }

            if (fromProperty)
            {
                ((IDataProperty<bool>)CustomCoverProperty).Value = true;
            }
            else
            {
                ((IDataProperty)CoverImageProperty).ResetValue(false);
                ((IDataProperty)CoverImageProperty).SetRawValue(resultUri);
            }

            return true;
        }

        private void RefreshPageStates()
        {
            // Every page receives the same last page number to work out its state.
            foreach (var page in Pages)
                page.RefreshPageState(((IDataProperty<int>)LastPageNumberProperty).Value);
        }

        /// <summary>
        /// Relies on Initialize having stored pageLoadInfo.
        /// </summary>
        private string GetDataFilePath(string fileName)
        {
            return GetDataFilePath(pageLoadInfo.DataFolder, fileName);
        }

        /// <summary>
        /// Static so that CountBookPages can build the path from a folder without a Book instance.
        /// </summary>
        private static string GetDataFilePath(string folder, string fileName)
        {
            return Path.Combine(folder, fileName);
        }

        private string GetSearchIndexFilePath()
        {
            // The search index file lives in the index folder supplied by pageLoadInfo.
            return Path.Combine(pageLoadInfo.IndexFolder, StringDecoder.Decode("LZ^M\\WKZGK\u0011GRS"));
        }

        private void RaisePagesChanged(PagesChangedArgs args)
        {
            PagesChanged(this, args);
        }

        /// <summary>
        /// Uses the first PageJumpRequest among the arguments and checks that its number lies
        /// between 0 and the highest PageNumber. Only an exact match raises PageRequested, so with
        /// pages 1, 2 and 5 a request for 3 passes the range check but raises nothing.
        /// </summary>
        private void OnPageJumpRequested(DocumentChangeArgs args)
        {
            if (CollectionHelper.IsEmpty(Pages)) return;

            PageJumpRequest request = ((IEnumerable)args.GetArguments()).OfType<PageJumpRequest>().FirstOrDefault();
            if (request == null) return;

            bool isInRange = request.GetPageNumber() >= 0
                && Pages.Max(page => page.PageNumber) >= request.GetPageNumber();
            if (!isInRange) return;

            BookPage requestedPage = Pages.FirstOrDefault(page => page.PageNumber == request.GetPageNumber());
            if (requestedPage == null) return;

            PageRequested(this, new PageRequestArgs(requestedPage));
        }

        /// <summary>
        /// Makes PageNumber run 1 to n in list order without ever giving two pages one number. When
        /// a later page already holds the number a position needs, that page takes a new spare
        /// number above the old maximum. For example, numbers 3, 1, 2 with maximum 3 go to 1, 4, 2,
        /// then 1, 2, 5, and finally 1, 2, 3. Only later pages are searched, since earlier ones
        /// already hold their final numbers.
        /// </summary>
        private bool RenumberPages(IBackupOperation reporter)
        {
            if (Pages.Count() == 0) return false;

            List<int> previousNumbers = Pages.Select(page => page.PageNumber).ToList();
            int spareNumber = previousNumbers.Max();

            SuspendNotifications(true);

            bool renumbered = false;

            for (int index = 0; index < allPages.Count; index++)
            {
                OperationFactory.ReportProgress(reporter, index, allPages.Count);

                BookPage page = allPages[index];
                int pageNumber = index + 1;

                if (page.PageNumber == pageNumber) continue;

                for (int j = index + 1; j < allPages.Count; j++)
                {
                    BookPage otherPage = allPages[j];

                    if (otherPage.PageNumber == pageNumber)
                    {
                        spareNumber++;
                        otherPage.PageNumber = spareNumber;
                        break;
                    }
                }

                page.PageNumber = pageNumber;
                renumbered = true;
            }

            // Records the highest number now in use as the generator's last allocated value; after
            // renumbering it equals the page count.
            PageNumberGenerator.SetLastAllocated(allPages.Count <= 0 ? 0 : allPages.Max(page => page.PageNumber));

            SuspendNotifications(false);
            // Runs after notifications resume, and suspends them again while it works.
            SyncCoverPageProperties();

            // When any number changed, the old numbers are removed from PageOrder, titles and
            // descriptions are refreshed and the new order is sent.
            if (renumbered)
            {
                PageOrder.RemoveElements(previousNumbers);
                CoverPage.Refresh();

                foreach (var page in Pages)
                {
                    page.SetBookTitle(this, false);
                    page.SetBookDescription(this, false);
                }

                UpdatePageOrder();
            }

            return renumbered;
        }

        /// <summary>
        /// Sends the order string that Exporter builds for this book to PageOrder and returns
        /// whether the call succeeded.
        /// </summary>
        private bool UpdatePageOrder()
        {
            string pageOrder = Exporter.BuildPageOrder(this);
            var request = new ExportRequest(PageOrder.GetHostId(), PageOrder.GetFunctionName(), pageOrder);

            return ((IFunctionInvoker)PageOrder).CallFunction(request);
        }

        private void OnCoverPageChanged(object sender, PageEventArgs e)
        {
            CoverChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Flags a page that is in PageLayout as changed; RemovePagesCore reads these flags through
        /// GetChangedPages.
        /// </summary>
        private void OnPageChanged(object sender, EventArgs e)
        {
            BookPage page = (BookPage)sender;
            if (PageLayout.Contains(page)) PageLayout.MarkChanged(page);
        }

        /// <summary>
        /// Width and height maxima are taken separately, so they may come from different pages;
        /// thumbnails of 100×150 and 120×90 give 120×150. With no thumbnails the limits stay as
        /// they were.
        /// </summary>
        private void UpdateThumbnailSize()
        {
            IEnumerable<BookPage> pagesWithThumbnails = Pages.Where(page => page.Images.HasThumbnail);
            if (pagesWithThumbnails.Count() == 0) return;

            int maxWidth = pagesWithThumbnails.Max(page => page.Images.Thumbnail.Image.Width);
            ThumbnailMaxWidthProperty.Value = maxWidth;

            int maxHeight = pagesWithThumbnails.Max(page => page.Images.Thumbnail.Image.Height);
            ThumbnailMaxHeightProperty.Value = maxHeight;
        }

        /// <summary>
        /// Assigns PageIndex, not PageNumber. A wide page takes two positions, and a non-stub left
        /// page just before a wide page skips one extra position. For example, a left page A
        /// followed by a wide page B gives A index 1 and B index 3, and the next page index 5. A
        /// stub that is not needed takes the current index without advancing it, so the next page
        /// shares it.
        /// </summary>
        public void AssignPageNumbers()
        {
            int pageIndex = 1;
            BookPage previousPage;
            BookPage currentPage = null;

            for (int i = 0; i < allPages.Count; i++)
            {
                previousPage = currentPage;
                currentPage = allPages[i];
                BookPage nextPage = i + 1 != allPages.Count ? allPages[i + 1] : null;

                currentPage.PageIndex = pageIndex;

                if (currentPage.IsStub)
                {
                    bool isNeeded = previousPage != null && !previousPage.IsStub && nextPage != null
                        && previousPage.IsLeftPage && nextPage.IsWide;
                    if (!isNeeded) continue;
                }
                else if (nextPage != null && nextPage.IsWide)
                {
                    if (currentPage.IsLeftPage) pageIndex++;
                }

                pageIndex += currentPage.IsWide ? 2 : 1;
            }
        }

        /// <summary>
        /// Walks the list assigning PageIndex and keeps stubs only where a left page is followed by
        /// a wide page. A stub inserted by InsertStub lands at position i + 1 and is handled in the
        /// next pass; a stub removed here steps i back, so the page that moved into position i is
        /// handled too.
        /// </summary>
        private void LayoutPages()
        {
            if (CollectionHelper.IsEmpty(allPages)) return;

            int pageIndex = 1;

            for (int i = 0; i < allPages.Count; i++)
            {
                BookPage page = allPages[i];
                BookPage nextPage = allPages.ElementAtOrDefault(i + 1);

                // The first page is always made narrow.
                if (i == 0 && page.IsWide) page.IsWide = false;

                page.PageIndex = pageIndex;

                if (NeedsStubAfter(i)) InsertStub(page, nextPage);

                if (page.IsStub && !IsStubNeeded(i))
                {
                    RemoveStub(page);
                    i--;
                }
                else
                {
                    pageIndex += page.IsWide ? 2 : 1;
                    page.RefreshPageState(((IDataProperty<int>)LastPageNumberProperty).Value);
                }
            }
        }

        /// <summary>
        /// True for a non-stub left page that is followed by a wide page; an index outside the list
        /// throws.
        /// </summary>
        private bool NeedsStubAfter(int index)
        {
            BookPage page = allPages.ElementAtOrDefault(index);
            BookPage nextPage = allPages.ElementAtOrDefault(index + 1);

            if (page == null)
                throw new IndexOutOfRangeException(string.Format(StringDecoder.Decode(""), index));

            return !page.IsStub && page.IsLeftPage && nextPage != null && nextPage.IsWide;
        }

        /// <summary>
        /// The same rule seen from the stub: it is needed only between a left page and a wide page.
        /// It throws when the index is outside the list or the page there is not a stub.
        /// </summary>
        private bool IsStubNeeded(int index)
        {
            BookPage page = allPages.ElementAtOrDefault(index);
            BookPage nextPage = allPages.ElementAtOrDefault(index + 1);
            BookPage previousPage = allPages.ElementAtOrDefault(index - 1);

            if (page == null)
                throw new IndexOutOfRangeException(string.Format(StringDecoder.Decode(""), index));
            if (!page.IsStub)
                throw new IndexOutOfRangeException(string.Format(StringDecoder.Decode(""), index));

            return previousPage != null && previousPage.IsLeftPage && nextPage != null && nextPage.IsWide;
        }

        /// <summary>
        /// Adds the stub at the next page's position, or at the end, narrow and the same size as
        /// page, then inserts its change set into PageOrder before the next page's number, or at
        /// -1. Since AddPage already raised PagesChanged, a successful insert raises it a second
        /// time.
        /// </summary>
        private void InsertStub(BookPage page, BookPage nextPage = null)
        {
            BookPage stub = nextPage != null
                ? AddPage(new PageStub(), allPages.IndexOf(nextPage))
                : AddPage(new PageStub(), -1);

            stub.IsWide = false;
            stub.Size = page.Size;

            var stubProperties = stub.ChildElements.SelectProperties(stub.DataProperties);
            PageChangeSet changeSet = stub.ChildElements.CreateChangeSet(stubProperties);

            bool inserted = nextPage != null
                ? PageOrder.InsertElements(changeSet, nextPage.PageNumber)
                : PageOrder.InsertElements(changeSet, -1);
            if (!inserted) return;

            RaisePagesChanged(new PagesChangedArgs(true, false, false));
            stub.Refresh();
        }

        /// <summary>
        /// PagesChanged is raised only when PageOrder reports that it removed the stub's number.
        /// </summary>
        private void RemoveStub(BookPage stub)
        {
            UnsubscribeToPageEvents(stub);
            stub.Dispose();
            allPages.Remove(stub);

            if (PageOrder.RemoveElements(new[] { stub.PageNumber }))
                RaisePagesChanged(new PagesChangedArgs(false, true, false));
        }

        /// <summary>
        /// One character per page in list order, with three kinds: wide, left and any other page;
        /// RefreshPageLayout stores the result in PageLayoutProperty.
        /// </summary>
        private string GetPageLayoutString()
        {
            var layout = new StringBuilder();

            foreach (var page in allPages)
            {
                if (page.IsWide) layout.Append(StringDecoder.Decode("h"));
                else if (page.IsLeftPage) layout.Append(StringDecoder.Decode("s"));
                else layout.Append(StringDecoder.Decode("m"));
            }

            return layout.ToString();
        }

        /// <summary>
        /// Applies to the book, every page now in allPages and the cover; pages attached later copy
        /// the state through AttachPage.
        /// </summary>
        private void SuspendNotifications(bool suspend)
        {
            Properties.SetNotificationsSuspended(suspend);

            foreach (var page in allPages)
                page.Properties.SetNotificationsSuspended(suspend);

            CoverPage.Properties.SetNotificationsSuspended(suspend);
        }

        /// <summary>
        /// Counts lines of the book file that contain a marker string, so two markers on one line
        /// count once; a missing file gives 0.
        /// </summary>
        public static uint CountBookPages(string folder)
        {
            string bookFilePath = GetDataFilePath(folder, StringDecoder.Decode("}PPT\u0011GRS"));
            if (!File.Exists(bookFilePath)) return 0u;

            uint count = 0u;
            string pageMarker = string.Format(StringDecoder.Decode("\u0003D\u000FB"), StringDecoder.Decode(""));

            using (var reader = new StreamReader(bookFilePath))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (line.Contains(pageMarker)) count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Runs on the worker thread at lowest priority. It polls the signal without blocking and
        /// sleeps between polls, so cancellation is checked regularly. When signalled it drains the
        /// whole queue, checking cancellation before each page, and the finally block sets the idle
        /// event again even on early return or exception.
        /// </summary>
        private void ProcessIndexingQueue(OperationContext context)
        {
            Thread.CurrentThread.Priority = ThreadPriority.Lowest;

            while (!context.CancellationPending)
            {
                if (!indexingSignal.WaitOne(0))
                {
                    Thread.Sleep(IndexingPollInterval);
                }
                else
                {
                    indexingIdle.Reset();
                    try
                    {
                        BookPage page;
                        while (indexingQueue.TryDequeue(out page))
                        {
                            if (context.CancellationPending) return;

                            page.BuildSearchIndex();
                        }
                    }
                    finally
                    {
                        indexingIdle.Set();
                    }
                }
            }
        }

        #endregion

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "BookPages")]
        private partial class BookPageCollection
        {
            /// <summary>
            /// Starts with an empty Documents list, ready for SavePageFiles to fill.
            /// </summary>
            public BookPageCollection()
            {
                Documents = new List<SchemaStoreDocument>();
            }
        }
    }
}
