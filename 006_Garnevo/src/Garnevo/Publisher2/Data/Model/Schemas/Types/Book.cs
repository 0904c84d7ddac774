/*
 * Keeps a publication's book-wide settings as named data properties and an ordered list of pages,
 * bookPages, and keeps that list in step with the page registry, the interop arrays and the saved
 * files. Every page edit (add, insert, replace, reconvert, remove, move, reverse) changes
 * bookPages first. It then runs RefreshLayout, which adds or drops stub pages, recomputes
 * numeration and rebuilds the layout string. After that it pushes page data through PagesInterop
 * and raises PagesChanged. Initialize must run before paging, saving or download work, because
 * those paths read pageUpdate, DownloadFileFactory and padLastSpreadProperty. The PageNumbers
 * generator is static, so every Book instance draws page numbers from it, and ResetData and
 * RenumberPages reset it or move it forward.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
using Garnevo.Utilities.XmlSerialization;
using System.Data;
using App.LinkTargets;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Publisher2.UI.Helpers;
using ___codefort;
using ProjectBase = Garnevo.Publisher2.Projects.ProjectBase;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    using Defaults = ___codefort.Defaults;
    using SchemaStore = ___codefort.SchemaStore;
    /// <summary>Represents the data of a page document.</summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
    partial class Book : DataSchemaBase, IBook
    {
        /// <summary>
        /// Target size for the cover bitmap: SetCover passes it to the document renderer, the
        /// vector converter and bitmap creation alike.
        /// </summary>
        private static readonly Size CoverSize = new Size(430, 595);
        /// <summary>
        /// Static, so all Book instances share one numbering sequence; ResetData resets it and
        /// RenumberPages sets its last value to the highest page number.
        /// </summary>
        private static readonly PageNumberGenerator PageNumbers = new PageNumberGenerator();

        /// <summary>
        /// Each event starts with an empty delegate, so the class raises it directly without a null
        /// check even when nobody subscribed.
        /// </summary>
        public event EventHandler SizeChanged = delegate { };
        public event EventHandler<PagesChangedEventArgs> PagesChanged = delegate { };
        public event EventHandler<PageSelectedEventArgs> PageSelected = delegate { };
        public event EventHandler ContentChanged = delegate { };
        public event EventHandler<IsDirtyChangedEventArgs> IsDirtyChanged = delegate { };

        #region Properties

        /// <summary>
        /// Setting goes through SetValue; OnPropertyValueChanged then pushes the new offset to
        /// every page, or does nothing when there are no pages.
        /// </summary>
        public int NumerationOffset
        {
            get { return NumerationOffsetProperty.Value; }
            set { NumerationOffsetProperty.SetValue(value); }
        }

        public bool IsCoverManuallySet
        {
            get { return CoverManuallySetProperty.Value; }
        }

        public double AspectRatio
        {
            // Division is done in double, so 595 high by 430 wide gives about 1.384; a width of 0
            // yields Infinity, or NaN when both are 0, instead of an exception.
            get { return (double)Height / (double)Width; }
        }

        public int Width
        {
            get { return WidthProperty.Value; }
            set
            {
                // Returns early on an unchanged value, so the property store is not written again
                // with the same width.
                if (WidthProperty.Value == value)
                    return;

                WidthProperty.Value = value;
            }
        }

        public int Height
        {
            get { return HeightProperty.Value; }
            set
            {
                if (HeightProperty.Value == value)
                    return;

                HeightProperty.Value = value;
            }
        }

        public bool IsTwoPageSpread
        {
            get { return TwoPageSpreadProperty.Value; }
            set { TwoPageSpreadProperty.Value = value; }
        }

        public bool IsMobileVersionEnabled
        {
            get { return MobileVersionProperty.Value; }
        }

        public bool IsSeoVersionEnabled
        {
            get { return SeoVersionProperty.Value; }
        }

        public bool IsCoverLayoutFixed
        {
            get { return CoverLayoutProperty.Value; }
        }

        public bool IsAutoStartEnabled
        {
            get { return AutoStartProperty.Value; }
        }

        public bool IsBookmarksEnabled
        {
            get { return BookmarksProperty.Value; }
        }

        public string PublicationName
        {
            get { return PublicationNameProperty.Value; }
            set { PublicationNameProperty.Value = value; }
        }

        public bool IsIconSet
        {
            // True whenever any URI is stored, whether or not the file it points to exists.
            get { return IconUri != null; }
        }

        public Uri IconUri
        {
            get { return IconProperty.Value; }
            set { IconProperty.Value = value; }
        }

        public string DefaultPublicationName
        {
            get { return PublicationNameProperty.GetDefaultValue(); }
        }

        public string SearchIndexPath
        {
            get { return SearchIndexPathProperty.Value; }
            set { SearchIndexPathProperty.Value = value; }
        }

        public bool HasInvalidDomains
        {
            // False whenever restriction is off; with restriction on, a null or empty primary
            // domain or an empty domain list each make it true.
            get { return IsDomainRestricted && (String.IsNullOrEmpty(PrimaryDomain) || !Domains.Any()); }
        }

        public bool IsDomainRestricted
        {
            get { return DomainRestrictionProperty.Value; }
        }

        public string PrimaryDomain
        {
            get { return PrimaryDomainProperty.Value; }
        }

        public IEnumerable<string> Domains
        {
            get { return DomainsProperty.Value; }
        }

        public bool IsDownloadEnabled
        {
            get { return DownloadEnabledProperty.Value; }
        }

        public string DownloadFileName
        {
            get { return DownloadFileNameProperty.Value; }
            set { DownloadFileNameProperty.Value = value; }
        }

        public IEnumerable<Uri> DownloadFiles
        {
            get { return DownloadFilesProperty.Value; }
            // Assigns the sequence through AssignValue, unlike the plain Value setter used by the
            // other properties here.
            set { DownloadFilesProperty.AssignValue(value); }
        }

        public bool IsPaginationLocked
        {
            get { return PaginationLockedProperty.Value; }
        }

        public bool UseOfflinePublications
        {
            get { return OfflinePublicationsProperty.Value; }
        }

        public bool DefaultLinkHighlighting
        {
            get { return LinkHighlightingProperty.GetDefaultValue(); }
        }

        public string DefaultLinkColor
        {
            get { return LinkColorProperty.GetDefaultValue(); }
        }

        public string DefaultLinkUrl
        {
            get { return LinkUrlProperty.GetDefaultValue(); }
        }

        public LinkTarget DefaultLinkTarget
        {
            get
            {
                // Compares the property's default value with the decoded strings in order and
                // returns the first match; a default that matches none throws
                // InvalidOperationException.
                String value = LinkTargetProperty.GetDefaultValue();
                if (value == StringDecoder.Decode(""))
                    return LinkTarget.Blank;
                if (value == StringDecoder.Decode("oMPOZMKVZL`LTVQ`SVQT`K^MXZK`lzsy"))
                    return LinkTarget.Self;
                if (value == StringDecoder.Decode(""))
                    return LinkTarget.Parent;
                throw new InvalidOperationException();
            }
        }

        public bool IsSinglePageMode
        {
            get { return SinglePageModeProperty.Value; }
        }

        public bool IsShadowEnabled
        {
            get { return ShadowProperty.Value; }
        }

        public bool IsHardCoverEnabled
        {
            get { return HardCoverProperty.Value; }
        }

        public bool IsTextSelectionEnabled
        {
            get { return TextSelectionProperty.Value; }
        }

        public bool HasHtmlMetaTags
        {
            get { return !String.IsNullOrEmpty(HtmlMetaTagsProperty.Value); }
        }

        public string HtmlMetaTags
        {
            get { return HtmlMetaTagsProperty.Value; }
        }

        public bool IsSearchEnabled
        {
            get { return SearchProperty.Value; }
        }

        public bool IsExactMatchSearch
        {
            get { return ExactMatchProperty.Value; }
        }

        public bool IsTrimSearchResults
        {
            get { return TrimResultsProperty.Value; }
        }

        public int SearchResultsLimit
        {
            get { return SearchResultsLimitProperty.Value; }
        }

        public bool IsNavigationPanelVisible
        {
            get { return NavigationPanelProperty.Value; }
        }

        public bool IsMobileRedirectEnabled
        {
            get { return MobileRedirectProperty.Value; }
        }

        public bool IsPermanentLinkEnabled
        {
            get { return PermanentLinkProperty.Value; }
        }

        #endregion

        #region Data properties

        /// <summary>
        /// Each accessor looks the property up by name through GetProperty on every call; most
        /// names go through StringDecoder.Decode, while width and height are passed as literals.
        /// </summary>
        private ImageFileDataProperty CoverProperty { get { return this.GetProperty<ImageFileDataProperty>(StringDecoder.Decode("}PPT|PIZM")); } }
        private BooleanDataProperty CoverManuallySetProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("w^LjLZM}PPT|PIZM")); } }
        private DimensionDataProperty WidthProperty { get { return this.GetProperty<DimensionDataProperty>("width"); } }
        private DimensionDataProperty HeightProperty { get { return this.GetProperty<DimensionDataProperty>("height"); } }
        private DimensionDataProperty ThumbnailWidthProperty { get { return this.GetProperty<DimensionDataProperty>(StringDecoder.Decode("kWJR]r^GhV[KW")); } }
        private DimensionDataProperty ThumbnailHeightProperty { get { return this.GetProperty<DimensionDataProperty>(StringDecoder.Decode("kWJR]r^GwZVXWK")); } }
        private BooleanDataProperty TwoPageSpreadProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private StringDataProperty SearchIndexPathProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("lZ^M\\WvQ[ZG")); } }
        private StringDataProperty PageLayoutProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("o^XZkFOZwZSOZM")); } }
        private StringDataProperty PublicationNameProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("oJ]SV\\^KVPQq^RZ")); } }
        private IconFileDataProperty IconProperty { get { return this.GetProperty<IconFileDataProperty>(StringDecoder.Decode("oJ]SV\\^KVPQv\\PQ")); } }
        private IntDataProperty NumerationOffsetProperty { get { return this.GetProperty<IntDataProperty>(StringDecoder.Decode("qJRZM^KVPQpYYLZK")); } }
        private EnumDataProperty WideNumerationProperty { get { return this.GetProperty<EnumDataProperty>(StringDecoder.Decode("")); } }
        private BooleanDataProperty DomainRestrictionProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private StringDataProperty PrimaryDomainProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("lHYo^LLHPM[")); } }
        private ManyItemsDataProperty<string> DomainsProperty { get { return this.GetProperty<ManyItemsDataProperty<string>>(StringDecoder.Decode("{PR^VQL")); } }

        private IEnumerable<IDataProperty> DomainProperties
        {
            get
            {
                // Built once and cached in domainProperties; ValidatePropertySet uses it to accept
                // changes to these three properties without forwarding them to PropertyHost.
                if (domainProperties == null)
                    domainProperties = new IDataProperty[] { DomainRestrictionProperty, PrimaryDomainProperty, DomainsProperty };
                return domainProperties;
            }
        }

        private BooleanDataProperty DownloadEnabledProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("jLZo[Y~L{PHQSP^[")); } }
        private StringDataProperty DownloadFileNameProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("o[YyVSZq^RZ")); } }
        private UriListDataProperty DownloadFilesProperty { get { return this.GetProperty<UriListDataProperty>(StringDecoder.Decode("{PHQSP^[yVSZjMVL")); } }
        private BooleanDataProperty PaginationLockedProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }

        private IEnumerable<IDataProperty> DownloadProperties
        {
            get
            {
                // Cached the same way; ValidatePropertySet calls UpdateDownloadFiles whenever one
                // of these three changes, so the interop download data follows the settings.
                if (downloadProperties == null)
                    downloadProperties = new IDataProperty[] { DownloadEnabledProperty, DownloadFileNameProperty, DownloadFilesProperty };
                return downloadProperties;
            }
        }

        private BooleanDataProperty OfflinePublicationsProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("jLZpYYSVQZoJ]SV\\^KVPQL")); } }
        private BooleanDataProperty MobileVersionProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("}PPTlTVQoMPOZMKVZL`KP\\}JKKPQiVLV]SZ")); } }
        private BooleanDataProperty SeoVersionProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("}PPTlTVQoMPOZMKVZL`Q^IVX^KVPQoS^FiVLV]SZ")); } }
        private BooleanDataProperty CoverLayoutProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`]PPToMPOZMKVZL`LSV[ZLWPH|F\\SZ")); } }
        private BooleanDataProperty BookmarksProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("}PPTlTVQoMPOZMKVZL`]PPTR^MTL}JKKPQiVLV]SZ")); } }
        private BooleanDataProperty LinkHighlightingProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private StringDataProperty LinkColorProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("")); } }
        private StringDataProperty LinkUrlProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`SVQT`JMS")); } }
        private EnumDataProperty LinkTargetProperty { get { return this.GetProperty<EnumDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`SVQT`K^MXZK")); } }
        private BooleanDataProperty SinglePageModeProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private BooleanDataProperty ShadowProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private EnumDataProperty NavigationModeProperty { get { return this.GetProperty<EnumDataProperty>(StringDecoder.Decode("")); } }
        private EnumDataProperty SpreadModeProperty { get { return this.GetProperty<EnumDataProperty>(StringDecoder.Decode("")); } }
        private EnumDataProperty ThumbnailTypeProperty { get { return this.GetProperty<EnumDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`KWJR]kFOZ")); } }
        private BooleanDataProperty CornerFlipProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private BooleanDataProperty PageFlipSoundProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private BooleanDataProperty ZoomButtonProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`EPPR}JKKPQiVLV]SZ")); } }
        private EnumDataProperty ZoomModeProperty { get { return this.GetProperty<EnumDataProperty>(StringDecoder.Decode("")); } }
        private BooleanDataProperty HardCoverProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("")); } }
        private BooleanDataProperty TextSelectionProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`KZGKlZSZ\\KVPQ}JKKPQiVLV]SZ")); } }
        private BooleanDataProperty HasSearchContentProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("vLlZ^M\\WkZGKzGVLKL")); } }
        private StringDataProperty HtmlMetaTagsProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("wKRSrZK^k^XL")); } }
        private IntDataProperty SearchResultsLimitProperty { get { return this.GetProperty<IntDataProperty>(StringDecoder.Decode("oMPOZMKVZL`]PPToMPOZMKVZL`LZ^M\\WoMPOZMKVZL`LZ^M\\W|W^M^\\KZMLsVRVK")); } }
        private BooleanDataProperty ExactMatchProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`]PPToMPOZMKVZL`LZ^M\\WoMPOZMKVZL`ZG^\\Kr^K\\W")); } }
        private BooleanDataProperty TrimResultsProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`]PPToMPOZMKVZL`LZ^M\\WoMPOZMKVZL`KMVRlZ^M\\WmZLJSKL")); } }
        private BooleanDataProperty SearchProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`LZ^M\\W}JKKPQiVLV]SZ")); } }
        private BooleanDataProperty NavigationPanelProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`Q^IVX^KVPQo^QZSiVLV]SZ")); } }
        private BooleanDataProperty MobileRedirectProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("rP]VSZiZMLVPQlK^KLzQ^]SZ[")); } }
        private DimensionDataProperty LogoSizeProperty { get { return this.GetProperty<DimensionDataProperty>(StringDecoder.Decode("")); } }
        private BooleanDataProperty PermanentLinkProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`LTVQ`OZMR^QZQKSVQT}JKKPQiVLV]SZ")); } }
        private BooleanDataProperty AutoStartProperty { get { return this.GetProperty<BooleanDataProperty>(StringDecoder.Decode("oMPOZMKVZL`]PPToMPOZMKVZL`LSV[ZLWPH~JKPLK^MK")); } }
        private StringDataProperty DownloadFileLinkProperty { get { return this.GetProperty<StringDataProperty>(StringDecoder.Decode("")); } }
        private DoubleDataProperty DownloadFileSizeProperty { get { return this.GetProperty<DoubleDataProperty>(StringDecoder.Decode("")); } }

        #endregion

        #region Pages

        public IEnumerable<BookPage> Pages
        {
            // Returns the live list, stub pages included; page operations change it in place.
            get { return bookPages; }
        }

        public IEnumerable<BookPage> VisiblePages
        {
            // Stub pages are filler pages that NormalizePageLayout inserts and removes; they are
            // left out here and in everything built on this property.
            get { return bookPages.Where(page => !page.IsStub); }
        }

        public int PagesCount
        {
            get { return Pages.Count(); }
        }

        /// <summary>
        /// A wide page counts as two units; for pages normal, wide, normal the sum is 1 + 2 + 1 =
        /// 4.
        /// </summary>
        public int TotalPageWidthUnits
        {
            get { return Pages.Sum(page => page.IsWide ? 2 : 1); }
        }

        public BookPage MetadataPage
        {
            get
            {
                // Created on first access from a new store node; NumerationIndex -1 lies below the
                // 1-based indices that NormalizePageLayout and AssignPageNumbers give real pages.
                if (metadataPage == null)
                {
                    metadataPage = DataSchemaFactory.Create<BookPage>(Store.CreateNode());
                    metadataPage.NumerationIndex = -1;
                    // Any property change on the metadata page surfaces as the book's
                    // ContentChanged event.
                    metadataPage.PropertyChanged += OnMetadataPagePropertyChanged;
                }

                return metadataPage;
            }
        }

        public WideNumerationMode WideNumeration
        {
            get
            {
                // The stored value is compared with two decoded strings; a value matching neither
                // throws InvalidOperationException.
                String value = WideNumerationProperty.Value;
                if (value == StringDecoder.Decode(""))
                    return WideNumerationMode.OnePage;
                if (value == StringDecoder.Decode(""))
                    return WideNumerationMode.TwoPages;
                throw new InvalidOperationException();
            }
            set
            {
                String atom;
                // Maps the enum to its stored string; any value other than the two modes throws
                // before anything is stored.
                switch (value)
                {
                    case WideNumerationMode.TwoPages:
                        atom = StringDecoder.Decode("");
                        break;
                    case WideNumerationMode.OnePage:
                        atom = StringDecoder.Decode("");
                        break;
                    default:
                        throw new InvalidOperationException();
                }
                WideNumerationProperty.SetValue(atom);

                // Runs after the new mode is stored because NormalizePageLayout advances a wide
                // page's number by 2 only in TwoPages mode; pages then pick up the recomputed
                // index plus the offset.
                NormalizePageLayout();
                Pages.ForEach(page => page.UpdateNumeration(NumerationOffset));
            }
        }

        public bool IsMobileAndSEOVersionsIntact
        {
            // Checks only non-stub pages; with no visible pages All returns true.
            get { return VisiblePages.All(page => page.Source.Document.CreateMobileAndSEO); }
        }

        public PageContentRegistry PageCollection { get; private set; }

        [ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "PagesInterop")]
        public SoundArray PagesInterop { get; private set; }

        [ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "DownloadFilesInterop")]
        public SoundArray DownloadFilesInterop { get; private set; }

        public InteropDataBuilder DownloadFileFactory { get; private set; }

        private IPropertyHost PropertyHost
        {
            // A direct cast, so a Host that does not implement IPropertyHost throws
            // InvalidCastException when ValidatePropertySet forwards a property.
            get { return (IPropertyHost)Host; }
        }

        #endregion

        #region Service lifecycle

        /// <summary>
        /// Must run before pages are added or saved: AddPage hands pageUpdate to each page,
        /// GetDataFilePath dereferences it, UpdateDownloadFiles does nothing while it is null, and
        /// NeedsStubAfter reads padLastSpread.
        /// </summary>
        public void Initialize(PageUpdate update, InteropDataBuilder downloadFileFactory, BooleanDataProperty padLastSpread)
        {
            pageUpdate = update;
            DownloadFileFactory = downloadFileFactory;
            padLastSpreadProperty = padLastSpread;
            PageCollection.Attach(Store, this);
        }

        public BookPage AddPage(PageSource source, int index = -1, int? pageNumber = null, PageImportOptions options = null)
        {
            // Stub pages get AssignStub with just a number, while real pages go through
            // ApplyPageUpdate with the source and import options.
            bool isStub = source is StubSource;

            BookPage page = DataSchemaFactory.Create<BookPage>(Store.CreateNode());
            // GetNext gets the requested number or null; LoadBookPages passes stored numbers so
            // recreated pages keep the numbers their saved data uses.
            int number = PageNumbers.GetNext(pageNumber);
            if (isStub)
                page.AssignStub(number, (StubSource)source);
            else
                page.ApplyPageUpdate(pageUpdate, number, source, options);

            // Any negative index appends; AddPage itself neither refreshes the layout nor tells
            // PagesInterop, which InsertStub and other callers do afterwards.
            if (index >= 0)
                bookPages.Insert(index, page);
            else
                bookPages.Add(page);

            InitializePage(page);
            // Stubs carry no thumbnail, so only real pages trigger recomputing the maximum
            // thumbnail size.
            if (!isStub)
                UpdateThumbnailDimensions();
            OnPagesChanged(new PagesChangedEventArgs(true, false, false, false));

            return page;
        }

        public void ClearPages()
        {
            // Copies the pages first, because removal takes each page out of bookPages while the
            // argument is being enumerated, and modifying a list under enumeration throws.
            RemovePages(ArrayUtil.Copy(Pages));
        }

        public void AppendPages(IEnumerable<BookPage> pages, ProgressWorkerBase reporter)
        {
            // Appends by inserting at the current count, so it goes through the same layout,
            // numeration and interop steps as InsertPages.
            InsertPages(pages, Pages.Count(), reporter);
        }

        public void ReplacePages(IEnumerable<BookPage> pages, IEnumerable<int> selectedPageIDs, ProgressWorkerBase reporter)
        {
            // selectedPageIDs holds PageNumber values, not list positions.
            List<BookPage> pagesToRemove = bookPages.Where(page => selectedPageIDs.Contains(page.PageNumber)).ToList();

            // The smallest list position among the selected pages; with selected pages at
            // positions 2 and 5 the new pages go in at 2, which stays valid after removal because
            // no earlier page moves.
            int insertIndex = bookPages.Where(page => selectedPageIDs.Contains(page.PageNumber)).Min(page => bookPages.ToList().IndexOf(page));

            // isReplacing skips the layout refresh, download update and thumbnail update, because
            // InsertPages does the same work right after.
            RemovePagesCore(pagesToRemove, true);

            InsertPages(pages, insertIndex, reporter);
        }

        public void InsertPages(IEnumerable<BookPage> pages, int index, ProgressWorkerBase reporter)
        {
            // A negative index returns without inserting anything or raising events.
            if (index < 0)
                return;

            bool reportProgress = reporter != null;
            int totalAmountOfOperations = pages.Count() + 3;
            int progress = 0;

            //встаквляем страници
            List<BookPage> pgs = pages.ToList();
            // Walks the input backwards and inserts each page at the same index, so order is kept:
            // inserting A, B, C at 2 puts C at 2, then B before it, then A, giving A, B, C.
            for (int i = pgs.Count - 1; i >= 0; i--)
            {
                var p = pgs[i];
                bookPages.Insert(index, p);
                InitializePage(p);
                p.SetTitleFromBook(this, false);
                p.SetNoteFromBook(this, false);
                if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);
            }

            // Sends the whole page list to the interop target; its result decides whether metrics,
            // thumbnails and PagesChanged follow.
            bool interopChanged = UpdatePagesInterop();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            // Layout runs after the interop update, so stubs needed around newly inserted wide
            // pages are added here, each with its own interop insert.
            RefreshLayout();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            //Нумерация для сгенерированных страниц
            SetDefaultNumeration(true);
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            UpdateDownloadFiles();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            // When the interop call reports failure, the pages stay in bookPages but no
            // PagesChanged is raised for them.
            if (interopChanged)
            {
                //сигнализируем об изменениях
                foreach (BookPage p in pages)
                {
                    p.UpdateFileMetrics();
                }

                UpdateThumbnailDimensions();
                OnPagesChanged(new PagesChangedEventArgs(true, false, false, false));
            }
        }

        public void ReconvertPages(IDictionary<int, IEnumerable<BookPage>> replacementInfo, ProgressWorkerBase reporter)
        {
            // Keys are PageNumbers of pages to replace and values are their replacements; an empty
            // map returns before any work.
            if (replacementInfo.Count == 0)
                return;
            bool reportProgress = reporter != null;
            int totalAmountOfOperations = replacementInfo.Count() + 2;
            int progress = 0;

            bool hasChanges = false;
            foreach (var pair in replacementInfo)
            {
                progress++;
                // Page numbers are expected to be unique: a number held by two pages makes
                // SingleOrDefault throw, and a missing number is skipped.
                BookPage page = Pages.SingleOrDefault(p => p.PageNumber == pair.Key);
                if (page == null) continue;
                int key = bookPages.IndexOf(page);
                // The PageNumber of the page after the old one, or -1 when it was last, is the
                // anchor PagesInterop.InsertPage uses for every replacement.
                int nextPageNumber = key + 1 < bookPages.Count ? bookPages[key + 1].PageNumber : -1;
                // isReplacing defers layout, download and thumbnail refresh until all replacements
                // are in.
                RemovePagesCore(new[] { page }, true);

                //вставляем страници
                foreach (BookPage newPage in pair.Value)
                {
                    bookPages.Insert(key, newPage);
                    InitializePage(newPage);
                    newPage.SetTitleFromBook(this, false);
                    newPage.SetNoteFromBook(this, false);

                    // Page data combines the element-selected properties with the page's extra
                    // properties; Union drops duplicate entries.
                    IEnumerable<IDataProperty> elementProperties = newPage.ElementList.SelectProperties(newPage.Properties);
                    IEnumerable<IDataProperty> allProperties = elementProperties.Union(newPage.ExtraProperties);
                    PageData pageData = newPage.ElementList.CreatePageData(allProperties);
                    // key advances only when the interop insert succeeds; a page whose insert
                    // fails stays in bookPages without UpdateFileMetrics.
                    if (!PagesInterop.InsertPage(pageData, nextPageNumber)) continue;

                    newPage.UpdateFileMetrics();
                    key++;
                }
                // Set once any listed page was found, even when every interop insert for it
                // failed.
                if (!hasChanges) hasChanges = true;

                if (reportProgress) reporter.ReportProgress(progress, totalAmountOfOperations);
            }

            RefreshLayout();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            UpdateDownloadFiles();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            if (hasChanges)
            {
                //сигнализируем об изменениях
                UpdateThumbnailDimensions();
                OnPagesChanged(new PagesChangedEventArgs(true, false, false, false));
            }
        }

        public bool RemovePages(IEnumerable<BookPage> pages)
        {
            // Unlike RemovePagesCore, the public call also recomputes whether any remaining page
            // has searchable content.
            bool removed = RemovePagesCore(pages, false);
            UpdateSearchContentFlag();
            return removed;
        }

        private void UpdateSearchContentFlag()
        {
            // Pages not registered in PageCollection are filtered out before the indexer is read,
            // so only registered visible pages can set the flag.
            HasSearchContentProperty.Value = VisiblePages.Where(PageCollection.Contains).Any(page => PageCollection[page].HasContent);
        }

        private bool RemovePagesCore(IEnumerable<BookPage> pages, bool isReplacing)
        {
            // Registry removals are batched between BeginChanges and EndChanges; EndChanges
            // returns the pages affected, which get their titles refreshed later.
            PageCollection.BeginChanges();

            foreach (BookPage page in pages)
            {
                if (PageCollection.Contains(page))
                    PageCollection.Remove(page);
                UnsubscribeFromPage(page);
                // Pages leave bookPages and are disposed before PagesInterop is asked to remove
                // them, so a failed interop removal still leaves them gone locally.
                bookPages.Remove(page);
                page.Dispose();
            }

            IEnumerable<BookPage> affectedPages = PageCollection.EndChanges();

            bool removed = PagesInterop.RemovePages(ArrayUtil.Copy(pages.Select(page => page.PageNumber)));

            if (!isReplacing)
            {
                RefreshLayout();
                UpdateDownloadFiles();
            }

            // On interop failure the method returns false without deleting owned files, refreshing
            // titles or raising PagesChanged.
            if (!removed)
                return false;

            foreach (BookPage page in pages)
                page.DeleteOwnedFiles();

            foreach (BookPage page in affectedPages)
                page.SetTitleFromBook(this, true);

            if (!isReplacing)
                UpdateThumbnailDimensions();
            OnPagesChanged(new PagesChangedEventArgs(false, true, false, false));
            return true;
        }

        public void MovePages(IEnumerable<BookPage> movedPages, BookPage newHead, ProgressWorkerBase reporter)
        {
            bool reportProgress = reporter != null;
            int totalAmountOfOperations = movedPages.Count() + 2;
            int progress = 0;


            // Each page is taken out and inserted right before newHead, so moved pages keep their
            // input order: moving A, B before X gives A, B, X.
            foreach (BookPage page in movedPages)
            {
                ++progress;

                // A page that is newHead itself is left in place, since it cannot be inserted
                // before itself.
                if (object.ReferenceEquals(page, newHead)) continue;

                bookPages.Remove(page);
                int newHeadId = bookPages.IndexOf(newHead);
                // When newHead is null or not in the list, IndexOf gives -1 and the page is
                // appended.
                if (newHeadId < 0) bookPages.Add(page);
                else bookPages.Insert(newHeadId, page);

                if (reportProgress) reporter.ReportProgress(progress, totalAmountOfOperations);
            }

            // The interop target gets the moved page numbers and newHead's number, or -1 for the
            // end; its result decides whether PagesChanged is raised.
            bool statsNeedUpdating = PagesInterop.MovePages(movedPages.Select(p => p.PageNumber).ToList(), newHead != null ? newHead.PageNumber : -1);
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            RefreshLayout();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            if (statsNeedUpdating)
                OnPagesChanged(new PagesChangedEventArgs(false, false, true, false));
        }

        /// <summary>Reverses the order of the given pages. If none is provided, all pages are reversed.</summary>
        /// <param name="pages">The sequence of pages to be reversed. When null, all pages are reversed.</param>
        /// <param name="reporter">To report changes, or null.</param>
        public void ReversePagesOrder(IList<BookPage> pages = null, ProgressWorkerBase reporter = null)
        {
            bool reportProgress = reporter != null;
            // With no argument the whole list is reversed; pages.First() means an empty list
            // throws.
            if (pages == null) pages = bookPages;
            int totalAmountOfOperations = pages.Count + 3;
            int progress = 0;

            // Moved pages are placed from the first given page's position onward, so a subset is
            // reversed in place only when it is contiguous and in list order.
            int insertionIndex = bookPages.IndexOf(pages.First());
            for (int i = 0; i < pages.Count; i++)
            {
                ++progress;
                // When reversing the whole list, the list being changed cannot be indexed from its
                // end, so the current last page is taken each time: A, B, C becomes C, A, B, then
                // C, B, A.
                BookPage page = (pages == bookPages) ? bookPages.Last() : pages[pages.Count - 1 - i];
                bookPages.Remove(page);
                bookPages.Insert(insertionIndex + i, page);

                if (reportProgress) reporter.ReportProgress(progress, totalAmountOfOperations);
            }
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            RefreshLayout();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            // The interop result is ignored here and PagesChanged is always raised with the
            // statistics flag set.
            UpdatePagesInterop();
            if (reportProgress) reporter.ReportProgress(++progress, totalAmountOfOperations);

            bool statsNeedUpdating = true;
            OnPagesChanged(new PagesChangedEventArgs(false, false, statsNeedUpdating, false));
        }

        public void UpdateSearchIndex(ProgressWorkerBase reporter, IEnumerable<BookPage> pages = null)
        {
            string searchTextPath = GetSearchTextPath();
            string searchScriptPath = GetSearchScriptPath();
            // Null pages rebuilds the index for the whole collection; otherwise only the given
            // pages are reindexed.
            if (pages == null)
                PageCollection.SearchIndexer.BuildAll(searchTextPath, searchScriptPath, reporter);
            else
                PageCollection.SearchIndexer.Build(searchTextPath, searchScriptPath, pages, reporter);
            // The text file path is stored relative to the base directory, so the saved setting
            // does not depend on where the project sits.
            SearchIndexPathProperty.SetValue(EmptyStringChecker.MakeRelative(searchTextPath, pageUpdate.BaseDirectory));

            UpdateSearchContentFlag();
        }

        public SchemaStore CreateMemento()
        {
            SchemaStore memento = new SchemaStore();
            // The memento captures this book's current data so it can be stored apart from the
            // live object.
            memento.Capture(this);
            return memento;
        }

        public void SaveProject(ProgressWorkerBase reporter)
        {
            // A cover is derived from the first page only when none was set manually; linked
            // sources use the page's file path, others the imported source file.
            if (!IsCoverManuallySet && Pages.Any())
            {
                BookPage firstPage = Pages.First();
                Uri coverUri = new Uri(firstPage.Source is LinkedSource ? firstPage.FilePath : firstPage.PageFiles.SourceFile.Path);
                SetCoverFromUri(coverUri);
            }

            // Renumbering happens before export so the saved settings and page data agree on
            // sequential numbers; RenumberPages calls the reporter without a null check when pages
            // exist.
            RenumberPages(reporter);

            string settingsPath = GetDataFilePath(StringDecoder.Decode("}PPT\u0011GRS"));
            SchemaStoreBase store = Export();
            XmlStore.Save(store, settingsPath, null);
        }

        public void SaveBookPages()
        {
            // The metadata page is first set to the most common shared values across pages, so it
            // is saved with those values.
            UpdateMetadataPage();

            string metadataPath = GetDataFilePath(StringDecoder.Decode("{ZY^JSKo^XZoMPOL\u0011GRS"));
            SchemaStoreBase metadataStore = MetadataPage.Export();
            XmlStore.Save(metadataStore, metadataPath, null);

            BookPagesContainer container = new BookPagesContainer();
            foreach (BookPage page in Pages)
            {
                SchemaStoreBase pageStore = page.Export();
                // The cast requires each page export to be a SchemaStoreDocument; any other store
                // type throws InvalidCastException.
                container.Add((SchemaStoreDocument)pageStore);
            }

            string pagesPath = GetDataFilePath(StringDecoder.Decode("o^XZoMPOL\u0011GRS"));
            XmlStore.Save(container, pagesPath, null);
        }

        public void LoadSettings()
        {
            string settingsPath = GetDataFilePath(StringDecoder.Decode("}PPT\u0011GRS"));
            // A missing settings file leaves the current settings unchanged.
            if (!File.Exists(settingsPath))
                return;
            SchemaStoreNode store = XmlStore.Load<SchemaStoreNode>(settingsPath, null);
            Import(store);
        }

        public void LoadBookPages()
        {
            string metadataPath = GetDataFilePath(StringDecoder.Decode("{ZY^JSKo^XZoMPOL\u0011GRS"));
            // The metadata page is imported first because each page syncs its numeration with it
            // below.
            if (File.Exists(metadataPath))
            {
                SchemaStoreDocument metadataStore = XmlStore.Load<SchemaStoreDocument>(metadataPath, null);
                MetadataPage.Import(metadataStore);
            }

            string pagesPath = GetDataFilePath(StringDecoder.Decode("o^XZoMPOL\u0011GRS"));
            if (!File.Exists(pagesPath))
                return;

            BookPagesContainer container = XmlStore.Load<BookPagesContainer>(pagesPath, null);
            // Stored pages with no matching current page get an empty placeholder page that keeps
            // the stored number; ToList runs the filter before AddPage changes Pages.
            foreach (SchemaStoreDocument stored in container.Pages.Where(document => Pages.All(page => page.PageNumber != document.PageNumber)).ToList())
                AddPage(new PageSource(Size.Empty), -1, stored.PageNumber);
            foreach (BookPage page in Pages)
            {
                page.SyncNumerationWith(MetadataPage, false);
                int pageNumber = page.PageNumber;
                // Pages are matched to stored documents by number, and a page without a stored
                // document keeps its current data.
                SchemaStoreDocument pageStore = container.Pages.SingleOrDefault(document => document.PageNumber == pageNumber);
                if (pageStore != null)
                    page.Import(pageStore);
            }

            // Layout runs last so stubs and numeration reflect the imported wide and left flags.
            RefreshLayout();
        }

        [Obsolete("MS-3382")]
        public void ApplyProjectType(ProjectBase.ProjectType projectType)
        {
            // Every project-type setting is reset to default first, so values set for a previous
            // type do not remain; unlisted types keep only the defaults.
            ResetProjectTypeSettings();
            switch (projectType)
            {
                case ProjectBase.ProjectType.Magazine:
                case ProjectBase.ProjectType.Catalog:
                    NavigationModeProperty.Value = StringDecoder.Decode("");
                    break;
                case ProjectBase.ProjectType.Book:
                    NavigationModeProperty.Value = StringDecoder.Decode("");
                    CornerFlipProperty.Value = false;
                    TwoPageSpreadProperty.Value = false;
                    break;
                case ProjectBase.ProjectType.Document:
                    CornerFlipProperty.Value = false;
                    PageFlipSoundProperty.Value = false;
                    ZoomButtonProperty.Value = false;
                    ZoomModeProperty.Value = StringDecoder.Decode("");
                    SinglePageModeProperty.Value = true;
                    break;
                case ProjectBase.ProjectType.PhotoAlbum:
                    CornerFlipProperty.Value = false;
                    PageFlipSoundProperty.Value = false;
                    ZoomButtonProperty.Value = false;
                    ZoomModeProperty.Value = StringDecoder.Decode("");
                    SinglePageModeProperty.Value = true;
                    TwoPageSpreadProperty.Value = false;
                    break;
            }

            // Spread mode is chosen from the type and the current width and height, so it should
            // run after the size is known.
            ApplyWideNumerationDefault(projectType);
        }

        [Obsolete("MS-3382")]
        private void ResetProjectTypeSettings()
        {
            NavigationModeProperty.ResetToDefault(true);
            ThumbnailTypeProperty.ResetToDefault(true);
            CornerFlipProperty.ResetToDefault(true);
            PageFlipSoundProperty.ResetToDefault(true);
            ZoomButtonProperty.ResetToDefault(true);
            ZoomModeProperty.ResetToDefault(true);
            SinglePageModeProperty.ResetToDefault(true);
            TwoPageSpreadProperty.ResetToDefault(true);
        }

        private void ValidateNumerationOffset()
        {
            // Skipped while loading, when pages may not yet be present or numbered.
            if (IsLoading) return;

            // Resets the offset when there are no pages or when it is larger than the highest
            // NumerationIndex; with indices 1 to 8, an offset of 10 is reset.
            bool isValid = Pages.Any() && NumerationOffsetProperty.Value <= Pages.Max(page => page.NumerationIndex);
            if (!isValid)
                NumerationOffsetProperty.ResetToDefault(true);
        }

        public void ResetNumeration()
        {
            NumerationOffsetProperty.ResetToDefault(true);
            foreach (BookPage page in Pages)
                page.ResetNumeration();
        }

        public void RefreshLayout()
        {
            // Order matters: normalizing first gives current NumerationIndex values for the offset
            // check and current wide and left flags for the layout string.
            NormalizePageLayout();
            ValidateNumerationOffset();
            PageLayoutProperty.Value = BuildPageLayoutString();
        }

        public void ClearAllPages()
        {
            // Only unsubscribes and empties the list; pages are not disposed, PagesInterop is not
            // updated, and no event is raised, unlike ClearPages.
            foreach (BookPage page in bookPages)
                UnsubscribeFromPage(page);
            bookPages.Clear();
        }

        public void UpdateDownloadFiles(long? totalSize = null)
        {
            // Does nothing until Initialize supplies pageUpdate.
            if (pageUpdate == null) return;

            if (IsDownloadEnabled)
            {
                string downloadPath = Path.Combine(pageUpdate.PublicationDirectory, DownloadFileName + StringDecoder.Decode("\u0011O[Y"));
                string relativePath = EmptyStringChecker.MakeRelative(downloadPath, pageUpdate.BaseDirectory);
                // Uses a given total size when supplied; otherwise sums FileLength over pages with
                // valid files.
                long size = totalSize.HasValue ? totalSize.Value : Pages.Where(page => page.HasValidFile).Sum(page => page.FileLength);
                DownloadFileLinkProperty.Value = relativePath;
                DownloadFileSizeProperty.Value = (double)size;
            }

            List<Tuple<string, long>> files = new List<Tuple<string, long>>();
            foreach (Uri file in DownloadFiles)
            {
                string path = file.ToString();
                int length = 0;
                // Local files are listed relative to the publication directory with their byte
                // length; other URIs keep their full text and a length of 0.
                if (UriHelper.IsLocalFile(file))
                {
                    path = EmptyStringChecker.MakeRelative(file.LocalPath, pageUpdate.PublicationDirectory);
                    length = (int)new FileInfo(file.LocalPath).Length;
                }
                files.Add(new Tuple<string, long>(path, length));
            }

            // The list is sent even when downloads are disabled, so the interop target always gets
            // the current file list.
            string data = DownloadFileFactory.BuildDownloadFilesData(files);
            SetDataCall call = new SetDataCall(DownloadFilesInterop.GetTarget(), DownloadFilesInterop.GetFunctionName(), data);
            ((IFlashCallable)DownloadFilesInterop).CallFunction(call);
        }

        public void RefreshPageLinks()
        {
            // Pages that link to other pages get their titles and notes taken again from the book,
            // so they follow renamed or moved targets.
            foreach (BookPage page in PageCollection.GetLinkedPages())
            {
                page.SetTitleFromBook(this, true);
                page.SetNoteFromBook(this, true);
            }
        }

        #endregion

        protected override SchemaStoreBase CreateDefaultData()
        {
            return new SchemaStoreNode();
        }

        protected override void ResetData()
        {
            base.ResetData();

            // When IgnoreSetAfterReset is set, only the base data is reset and pages, numbering
            // and the registry stay as they are.
            if (IgnoreSetAfterReset) return;

            ClearPages();
            // Resets the static generator shared by all Book instances, not just this one.
            PageNumbers.Reset();
            MetadataPage.Reset(null);
            PageCollection.Clear();
        }

        protected override bool IsAcceptableData(SchemaStoreBase data)
        {
            if (!base.IsAcceptableData(data))
                return false;

            // Only these two store types are accepted after the base check.
            return data is SchemaStore || data is SchemaStoreNode;
        }

        protected override void RegisterHandlers()
        {
            base.RegisterHandlers();
            // Both callbacks route to the same handler, which reads a page number argument and
            // raises PageSelected.
            Host.RegisterCallback(StringDecoder.Decode("VQYPMRoPLVKVPQ|W^QXVQX"), OnPageSelectionCallback);
            Host.RegisterCallback(StringDecoder.Decode("lZSZ\\Ko^XZ"), OnPageSelectionCallback);
        }

        protected override bool OnPropertyValueChanged(IDataProperty dataProperty)
        {
            if (object.ReferenceEquals(dataProperty, HeightProperty) || object.ReferenceEquals(dataProperty, WidthProperty))
            {
                SizeChanged(this, EventArgs.Empty);
            }
            else if (object.ReferenceEquals(dataProperty, NumerationOffsetProperty))
            {
                // An offset change with no pages returns false instead of updating pages.
                if (Pages.Count() == 0)
                    return false;
                ApplyNumerationOffset();
            }
            else if (object.ReferenceEquals(dataProperty, PublicationNameProperty))
            {
                // The event argument carries whether the saved value and the current value are
                // equal.
                IsDirtyChangedEventArgs args = new IsDirtyChangedEventArgs(dataProperty.GetSavedValue() == dataProperty.GetValue());
                IsDirtyChanged(this, args);
            }
            else if (object.ReferenceEquals(dataProperty, IconProperty))
            {
                // Registers a handler that removes the previous icon file; it unregisters itself
                // on its first call.
                dataProperty.AddValueChangedHandler(OnIconValueChanged);
                if (IconUri == null)
                    return true;
                ImageImporter importer = new ImageImporter();
                // A newly set icon is imported into the resources directory, the same directory
                // OnIconValueChanged checks before deleting an old icon.
                importer.SetDestination(pageUpdate.ResourcesDirectory, string.Empty);
                importer.Import(dataProperty as ImageFileDataProperty);
            }

            return true;
        }

        private void OnIconValueChanged(object sender, DataItemChangedEventArgs e)
        {
            IconProperty.RemoveValueChangedHandler(OnIconValueChanged);
            Uri oldIcon = (Uri)e.GetOldValue();
            // The old icon is deleted only when it differs from the new one, is a local file and
            // lies under the resources directory, so icons elsewhere are never removed.
            if (oldIcon != IconUri && UriHelper.IsLocalFile(oldIcon) && oldIcon.LocalPath.Contains(pageUpdate.ResourcesDirectory))
                Defaults.DeleteFile(oldIcon.LocalPath, false);
        }

        protected override bool ValidatePropertySet(IDataProperty dataProperty)
        {
            if (object.ReferenceEquals(dataProperty, CoverProperty))
                return SetCover(CoverProperty.Value, CoverProperty.HasTag(StringDecoder.Decode("")));
            // These properties are accepted here and not forwarded to PropertyHost.
            if (DomainProperties.Contains(dataProperty))
                return true;
            if (DownloadProperties.Contains(dataProperty))
            {
                UpdateDownloadFiles();
                return true;
            }
            if (object.ReferenceEquals(HasSearchContentProperty, dataProperty) || object.ReferenceEquals(HtmlMetaTagsProperty, dataProperty) || object.ReferenceEquals(MobileRedirectProperty, dataProperty) || object.ReferenceEquals(OfflinePublicationsProperty, dataProperty))
                return true;

            // Any other property is handed to the host, whose result is returned as the outcome.
            return PropertyHost.SetPropertyValue(dataProperty);
        }

        private void UpdateMetadataPage()
        {
            if (bookPages.Count == 0)
                return;

            // Notifications stay suspended while shared values and numeration are synced, so the
            // changes raise no property events.
            SuspendNotifications(true);

            List<IDataProperty> sharedProperties = MetadataPage.Properties.Where(IsSharedProperty).ToList();
            foreach (IDataProperty property in sharedProperties)
            {
                string propertyName = ((IFileProperty)property).Name;
                List<IGrouping<object, BookPage>> groups = bookPages.GroupBy(p => p.GetProperty<IDataProperty>(propertyName).GetValue()).ToList();
                // The most common value wins; ties go to the value met first in page order, since
                // GroupBy keeps first-seen order: values x, y, y, x choose x.
                int maxCount = groups.Max(group => group.Count());
                IGrouping<object, BookPage> mostCommon = groups.First(group => group.Count() == maxCount);
                object currentValue = property.GetValue();
                if (!object.Equals(mostCommon.Key, currentValue))
                    property.SetValue(mostCommon.Key);
            }

            foreach (BookPage page in Pages)
                page.SyncNumerationWith(MetadataPage, true);

            // The first page is forced not to be wide, the same rule NormalizePageLayout keeps.
            bookPages[0].IsWide = false;
            SuspendNotifications(false);
        }

        private bool IsSharedProperty(IDataProperty property)
        {
            string name = ((IFileProperty)property).Name;
            // A property is shared unless it belongs to the element list, matches one of the
            // decoded names, or is a page-only name.
            bool isExcluded = MetadataPage.ElementList.GetPropertyNames().Contains(name)
                || name == StringDecoder.Decode("wZ^[ZM")
                || name == StringDecoder.Decode("")
                || name == StringDecoder.Decode("lVQXSZo^XZyVSZlVEZ")
                || name == StringDecoder.Decode("ePPRZ[o^XZyVSZlVEZ")
                || name == StringDecoder.Decode("")
                || name == StringDecoder.Decode("")
                || PropertyNames.BookPage.PageOnlyNames.Contains(name);
            return !isExcluded;
        }

        private void InitializePage(BookPage page)
        {
            // A page added while the book's notifications are suspended starts suspended too, so
            // batched changes stay quiet.
            page.Host.SetNotificationsSuspended(Host.AreNotificationsSuspended());
            SubscribeToPage(page);
        }

        public void SetCoverFromUri(Uri path)
        {
            SetCover(path, false);
        }

        private bool SetCover(Uri path, bool isManual)
        {
            // An automatic call never overrides a manually set cover.
            if (IsCoverManuallySet && !isManual)
                return false;

            Uri coverValue = path;
            if (UriHelper.IsLocalFile(path))
            {
                try
                {
                    Bitmap coverImage;
                    // For one decoded extension, page 0 is rendered through IDocumentReader; for
                    // another, the file is converted to an image first; any other local file is
                    // loaded as a bitmap.
                    if (StringDecoder.Decode("\u0011O[Y") == Defaults.GetExtension(path.LocalPath))
                    {
                        IDocumentReader reader = ServiceLocator.Resolve<IDocumentReader>();
                        // A file the reader cannot open returns false and leaves the cover
                        // unchanged.
                        if (!reader.TryOpen(path.LocalPath, string.Empty))
                            return false;
                        using (IDocumentPage document = reader.OpenDocument())
                            coverImage = document.RenderPage(0, CoverSize, true);
                    }
                    else if (StringDecoder.Decode("\u0011LHY") == Defaults.GetExtension(path.LocalPath))
                    {
                        string tempFile = Path.GetTempFileName();
                        // The converter writes to the temporary path with its extension changed,
                        // and that file is loaded as the cover bitmap.
                        tempFile = Path.ChangeExtension(tempFile, StringDecoder.Decode("\u0011UOX"));
                        Size generatedSize;
                        VectorConverter.Convert(path.LocalPath, tempFile, CoverSize, out generatedSize);
                        coverImage = ImageHelper.CreateBitmap(tempFile, CoverSize, false);
                    }
                    else
                        coverImage = ImageHelper.CreateBitmap(path.LocalPath, CoverSize, false);

                    string coverFile = GetDataFilePath(StringDecoder.Decode("\\PIZM\u0011OQX"));
                    ImageHelper.Save(coverImage, coverFile, false, null);
                    // The cover value becomes the generated file in the data directory, not the
                    // source file.
                    coverValue = new Uri(coverFile);
                }
                catch (ArgumentException e)
                {
                    DataException dataException = new DataException(Garnevo.Publisher2.Translations.Projects.Projects.InvalidBookCoverFileMessage, e);
                    // Manual covers only log the error, automatic ones show it; either way the
                    // cover is cleared and the method returns false.
                    if (isManual)
                        ErrorLogger.Log(dataException);
                    else
                        ErrorLogger.Show(dataException, LogLevel.Error, true);
                    CoverProperty.Value = null;
                    return false;
                }
            }

            // A manual cover only sets the flag; an automatic one resets the property and assigns
            // the generated or non-local URI.
            if (isManual)
                CoverManuallySetProperty.Value = true;
            else
            {
                CoverProperty.ResetToDefault(false);
                CoverProperty.AssignValue(coverValue);
            }
            return true;
        }

        private void ApplyNumerationOffset()
        {
            foreach (BookPage page in Pages)
                page.UpdateNumeration(NumerationOffsetProperty.Value);

            OnPagesChanged(new PagesChangedEventArgs(false, false, false, true));
        }

        private string GetDataFilePath(string fileName)
        {
            // Requires Initialize, since the data directory comes from pageUpdate; the static
            // overload lets CountPagesInFile work on any directory.
            return GetDataFilePath(pageUpdate.DataDirectory, fileName);
        }

        private static string GetDataFilePath(string directory, string fileName)
        {
            return Path.Combine(directory, fileName);
        }

        private string GetSearchTextPath()
        {
            return Path.Combine(pageUpdate.SearchDataDirectory, StringDecoder.Decode("LZ^M\\WKZGK\u0011GRS"));
        }

        private string GetSearchScriptPath()
        {
            return Path.Combine(pageUpdate.ScriptsDirectory, StringDecoder.Decode("LZ^M\\WKZGK\u0011UL"));
        }

        private void OnPagesChanged(PagesChangedEventArgs e)
        {
            PagesChanged(this, e);
        }

        private bool OnPageSelectionCallback(FlashCallbackData data)
        {
            // Returns false for an empty book, a missing page number argument, a number below 0 or
            // above the highest, or a number no page holds.
            if (ArrayUtil.IsEmpty(Pages))
                return false;

            PageNumberArgument argument = data.GetArguments().OfType<PageNumberArgument>().FirstOrDefault();
            if (argument == null)
                return false;

            bool isInRange = argument.GetPageNumber() >= 0 && Pages.Max(p => p.PageNumber) >= argument.GetPageNumber();
            if (!isInRange)
                return false;

            BookPage selectedPage = Pages.FirstOrDefault(p => p.PageNumber == argument.GetPageNumber());
            if (selectedPage == null)
                return false;

            PageSelected(this, new PageSelectedEventArgs(selectedPage));
            return true;
        }

        private bool RenumberPages(ProgressWorkerBase reporter)
        {
            // Returns false without renumbering or changing the generator when there are no pages.
            if (ArrayUtil.IsEmpty(Pages))
                return false;

            List<int> oldNumbers = Pages.Select(p => p.PageNumber).ToList();
            int lastNumber = oldNumbers.Max();
            SuspendNotifications(true);

            bool isRenumbered = false;
            for (int i = 0; i < bookPages.Count; i++)
            {
                reporter.ReportProgress(i + 1, bookPages.Count);
                BookPage page = bookPages[i];
                // Position i should hold number i + 1; a later page already using that number is
                // moved above the current highest, so numbers 2, 1 become 3 and 1, then 1 and 2.
                int expectedNumber = i + 1;
                if (page.PageNumber == expectedNumber)
                    continue;

                for (int j = i + 1; j < bookPages.Count; j++)
                {
                    BookPage other = bookPages[j];
                    if (other.PageNumber == expectedNumber)
                    {
                        lastNumber++;
                        other.PageNumber = lastNumber;
                        break;
                    }
                }
                page.PageNumber = expectedNumber;
                isRenumbered = true;
            }

            // The generator continues after the highest number now in use, so later AddPage calls
            // get unused numbers.
            int maxNumber = bookPages.Count <= 0 ? 0 : bookPages.Max(p => p.PageNumber);
            PageNumbers.SetLast(maxNumber);
            SuspendNotifications(false);
            UpdateMetadataPage();

            // When numbers changed, the old interop entries are removed, titles and notes are
            // refreshed, and the full page list is pushed again.
            if (isRenumbered)
            {
                PagesInterop.RemovePages(oldNumbers);
                MetadataPage.Refresh();
                foreach (BookPage page in Pages)
                {
                    page.SetTitleFromBook(this, false);
                    page.SetNoteFromBook(this, false);
                }
                UpdatePagesInterop();
            }

            return isRenumbered;
        }

        private bool UpdatePagesInterop()
        {
            // Sends the data for all pages in one call and returns the interop target's success
            // flag.
            string data = DownloadFileFactory.BuildPagesData(this);
            SetDataCall call = new SetDataCall(PagesInterop.GetTarget(), PagesInterop.GetFunctionName(), data);
            return ((IFlashCallable)PagesInterop).CallFunction(call);
        }

        private void OnMetadataPagePropertyChanged(object sender, DataPropertyChangedEventArgs e)
        {
            ContentChanged(this, EventArgs.Empty);
        }

        private void OnPageContentChanged(object sender, EventArgs e)
        {
            BookPage page = (BookPage)sender;
            // Unregistered pages still raise ContentChanged, but only registered pages are updated
            // in the registry.
            if (PageCollection.Contains(page))
                PageCollection.Update(page);
            ContentChanged(this, EventArgs.Empty);
        }

        private void OnPageLinksChanged(object sender, EventArgs e)
        {
            // Link changes can change whether any page has searchable content, so the flag is
            // recomputed.
            UpdateSearchContentFlag();
        }

        private void UpdateThumbnailDimensions()
        {
            IEnumerable<BookPage> pagesWithThumbnails = Pages.Where(p => p.PageFiles.HasThumbnail);
            if (pagesWithThumbnails.Count() == 0)
                return;

            // Width and height maxima are taken separately, so thumbnails 100x150 and 120x90 give
            // 120 by 150.
            int maxWidth = pagesWithThumbnails.Max(p => p.PageFiles.Thumbnail.Image.Width);
            ThumbnailWidthProperty.Value = maxWidth;
            int maxHeight = pagesWithThumbnails.Max(p => p.PageFiles.Thumbnail.Image.Height);
            ThumbnailHeightProperty.Value = maxHeight;
        }

        public void AssignPageNumbers()
        {
            int number = 1;
            BookPage previous;
            BookPage current = null;
            for (int i = 0; i < bookPages.Count; i++)
            {
                previous = current;
                current = bookPages[i];
                BookPage next = i + 1 != bookPages.Count ? bookPages[i + 1] : null;
                current.NumerationIndex = number;
                // A stub takes the current number but advances it only when it fills a spread: a
                // non-stub left page before it and a wide page after.
                if (current.IsStub)
                {
                    bool fillsSpread = previous != null && !previous.IsStub && next != null && previous.IsLeftPage && next.IsWide;
                    if (!fillsSpread)
                        continue;
                }
                else if (next != null && next.IsWide)
                {
                    // A left page before a wide page skips one extra number, so for left page L
                    // then wide W, L gets 1 and W gets 3.
                    if (current.IsLeftPage)
                        number++;
                }
                number += current.IsWide ? 2 : 1;
            }
        }

        private void NormalizePageLayout()
        {
            if (ArrayUtil.IsEmpty(bookPages))
                return;

            BookPage firstPage = bookPages.ElementAt(0);
            // The first page can never be wide; the flag is cleared before numbering.
            if (firstPage.IsWide)
                firstPage.IsWide = false;

            int number = 1;
            bool needsStub = false;
            for (int i = 0; i < bookPages.Count; i++)
            {
                BookPage page = bookPages[i];
                BookPage next = bookPages.ElementAtOrDefault(i + 1);
                page.NumerationIndex = number;
                // needsStub holds the previous page's result, so a stub survives only when the
                // page before it needs one; otherwise it is removed and i is decremented to
                // revisit that index.
                if (page.IsStub && !needsStub)
                {
                    RemoveStub(page);
                    i--;
                }
                else
                {
                    needsStub = NeedsStubAfter(i);
                    // The stub goes right before next, or at the end; the next iteration then
                    // meets it with needsStub set and keeps it.
                    if (needsStub && (next == null || !next.IsStub))
                        InsertStub(page, next);
                    // A wide page advances the number by 2 only in TwoPages mode; otherwise every
                    // page advances it by 1.
                    number += page.IsWide && WideNumeration == WideNumerationMode.TwoPages ? 2 : 1;
                    page.UpdateNumeration(NumerationOffsetProperty.Value);
                }
            }
        }

        private bool NeedsStubAfter(int index)
        {
            BookPage page = bookPages.ElementAtOrDefault(index);
            BookPage next;
            int offset = 1;
            do
            {
                // Skips stubs to find the next real page, so existing stubs do not hide a
                // following wide page.
                next = bookPages.ElementAtOrDefault(index + offset);
                offset++;
            } while (next != null && next.IsStub);

            if (page == null)
                throw new ArgumentException(String.Format(StringDecoder.Decode(""), index));

            if (padLastSpreadProperty.Value)
            {
                // With padding on and no real page after, a stub is needed when the index is below
                // 4, the page is wide or the index is odd: index 5 needs one, index 6 does not.
                if (next == null && (page.NumerationIndex < 4 || page.IsWide || page.NumerationIndex % 2 == 1))
                    return true;
            }

            // Otherwise a stub is needed after a real left page whose next real page is wide, so
            // the wide page starts a fresh spread.
            return !page.IsStub && page.IsLeftPage && next != null && next.IsWide;
        }

        private void InsertStub(BookPage page, BookPage next = null)
        {
            // AddPage already puts the stub in bookPages, subscribes it and raises PagesChanged;
            // the steps below size it and register it with PagesInterop.
            BookPage stub = next != null
                ? AddPage(new StubSource(page.Size), bookPages.IndexOf(next), null, null)
                : AddPage(new StubSource(page.Size), -1, null, null);
            stub.IsWide = false;
            stub.Size = page.Size;
            stub.ThumbnailSize = Size.Empty;

            IEnumerable<IDataProperty> properties = stub.ElementList.SelectProperties(stub.Properties);
            PageData pageData = stub.ElementList.CreatePageData(properties);
            bool inserted = next != null ? PagesInterop.InsertPage(pageData, next.PageNumber) : PagesInterop.InsertPage(pageData, -1);
            // A failed interop insert returns without the second event or a refresh, and the stub
            // stays in bookPages.
            if (!inserted)
                return;

            OnPagesChanged(new PagesChangedEventArgs(true, false, false, false));
            stub.Refresh();
        }

        private void RemoveStub(BookPage page)
        {
            UnsubscribeFromPage(page);
            page.Dispose();
            bookPages.Remove(page);
            // PagesChanged is raised only when the interop target confirms the removal.
            if (PagesInterop.RemovePages(new int[] { page.PageNumber }))
                OnPagesChanged(new PagesChangedEventArgs(false, true, false, false));
        }

        private string BuildPageLayoutString()
        {
            StringBuilder layout = new StringBuilder();
            foreach (BookPage page in bookPages)
            {
                // One decoded character per page, checked in order: wide first, then left page,
                // otherwise the third marker.
                if (page.IsWide)
                    layout.Append(StringDecoder.Decode("h"));
                else if (page.IsLeftPage)
                    layout.Append(StringDecoder.Decode("s"));
                else
                    layout.Append(StringDecoder.Decode("m"));
            }
            return layout.ToString();
        }

        private void SuspendNotifications(bool suspended)
        {
            Host.SetNotificationsSuspended(suspended);
            foreach (BookPage page in bookPages)
                page.Host.SetNotificationsSuspended(suspended);
            // Reading MetadataPage here creates it if needed, so the metadata page is suspended
            // with the book and all pages.
            MetadataPage.Host.SetNotificationsSuspended(suspended);
        }

        public void ApplyWideNumerationDefault(ProjectBase.ProjectType projectType)
        {
            // Width equal to height counts as landscape.
            bool isLandscape = Width >= Height;
            SpreadModeProperty.ResetToDefault(true);
            switch (projectType)
            {
                case ProjectBase.ProjectType.Magazine:
                case ProjectBase.ProjectType.Book:
                case ProjectBase.ProjectType.Document:
                case ProjectBase.ProjectType.Catalog:
                    // For these four types spread mode changes only for landscape sizes; portrait
                    // keeps the default set just above.
                    if (isLandscape)
                        SpreadModeProperty.Value = StringDecoder.Decode("");
                    return;
                case ProjectBase.ProjectType.PhotoAlbum:
                    // Photo albums always get the same spread mode, whatever the size.
                    SpreadModeProperty.Value = StringDecoder.Decode("");
                    return;
                default:
                    return;
            }
        }

        public static uint CountPagesInFile(string directory)
        {
            string settingsPath = GetDataFilePath(directory, StringDecoder.Decode("}PPT\u0011GRS"));
            // Returns 0 when the directory has no settings file; the file is scanned as text lines
            // and not parsed as XML.
            if (!File.Exists(settingsPath))
                return 0u;

            uint count = 0u;
            // The pattern is built by formatting decoded strings; a line counts once even when it
            // contains the pattern more than once.
            string pattern = String.Format(StringDecoder.Decode("\u0003D\u000FB"), StringDecoder.Decode(""));
            using (StreamReader reader = File.OpenText(settingsPath))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    if (line.Contains(pattern))
                        count++;
                }
            }
            return count;
        }

        [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "BookPages")]
        private partial class BookPagesContainer
        {
            public BookPagesContainer()
            {
                // Starts with an empty list so SaveBookPages can add to a new container and
                // LoadBookPages can query it.
                Pages = new List<SchemaStoreDocument>();
            }
        }
    }
}
