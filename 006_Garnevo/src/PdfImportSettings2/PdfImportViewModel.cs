/*
 * Edits the PDF-specific options of an import profile for a settings screen. OnProfileLoaded
 * copies ten profile values into the view model through its property setters, so each one raises a
 * change notification. OnProfileSaved writes the same ten backing fields back into the profile
 * directly, without raising notifications. A load followed by a save therefore round-trips those
 * values unchanged. The five PageQualityModel properties are held separately and are neither
 * loaded from nor saved to the profile by this code.
 */
using System.ComponentModel;

using App.Expressions;
using ImportModels;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using PageQuality;
using Priorities;
using ProfileEditing;


namespace PdfImportSettings2
{
    /// <summary>
    /// All editable state lives in the private fields below; the profile is only read or written
    /// inside the two override hooks.
    /// </summary>
    internal class PdfImportViewModel : ProfileEditorBase
    {
        private bool _importToc;
        private bool _importLinks;
        private bool _forceStrictLinks;
        private bool _importPageHeaders;
        private bool _splitWidePages;
        private bool _convertToRasterized;
        /// <summary>
        /// Copied to and from the profile as-is, with no range check, so zero or negative values
        /// pass straight through.
        /// </summary>
        private int _convertToRasterizedThreshold;
        /// <summary>
        /// Like the threshold, the DPI value is not validated here; whatever the profile or the
        /// view supplies is stored.
        /// </summary>
        private int _extractDpi;
        private Priority2 _selectedExtractQuality;
        private RasterizeMode _selectedRasterizeMode;
        /// <summary>
        /// These quality models start as null and change only when the matching property setter
        /// assigns them.
        /// </summary>
        private PageQualityModel _htmlNormalTextQuality;
        private PageQualityModel _htmlZoomTextQuality;
        private PageQualityModel _htmlNormalSubstrateQuality;
        private PageQualityModel _htmlZoomSubstrateQuality;
        private PageQualityModel _rasterizationQuality;

        /// <summary>
        /// The profile and project type go straight to the base; every field keeps its default
        /// (false, 0, default enum value, null) until OnProfileLoaded runs.
        /// </summary>
        public PdfImportViewModel(ImportProfileBase profile, Garnevo.Publisher2.Projects.ProjectBase.ProjectType projectType)
            : base(profile, projectType)
        {
        }

        /// <summary>
        /// Returns the normal-text HTML quality model, which is null until HtmlNormalTextQuality
        /// has been assigned.
        /// </summary>
        protected override PageQualityModel GetDefaultQuality()
        {
            return _htmlNormalTextQuality;
        }

        /// <summary>
        /// Assigns through properties rather than fields so bound views refresh; for example,
        /// loading a profile raises ten notifications, one per assignment.
        /// </summary>
        protected override void OnProfileLoaded(ImportProfileBase profile)
        {
            // A null profile leaves every current value in place and raises no notifications.
            if (profile == null)
            {
                return;
            }

            ImportToc = profile.IncludeToc;
            ImportLinks = profile.IncludeLinks;
            ForceStrictLinks = profile.ForceLinks;
            ImportPageHeaders = profile.IncludePageHeaders;
            SplitWidePages = profile.SplitWidePages;
            ConvertToRasterized = profile.ConvertToRasterized;
            ConvertToRasterizedThreshold = profile.ConvertToRasterizedThreshold;
            ExtractDPI = profile.ExtractDPI;
            SelectedExtractQuality = profile.ExtractDpiFormat;
            SelectedRasterizeMode = profile.RasterizeMode;
        }

        /// <summary>
        /// Reads the fields directly, so saving raises no change notifications; a null profile is
        /// skipped without writing anything.
        /// </summary>
        protected override void OnProfileSaved(ImportProfileBase profile)
        {
            if (profile == null)
            {
                return;
            }

            profile.IncludeToc = _importToc;
            profile.IncludeLinks = _importLinks;
            profile.ForceLinks = _forceStrictLinks;
            profile.IncludePageHeaders = _importPageHeaders;
            profile.SplitWidePages = _splitWidePages;
            profile.ConvertToRasterized = _convertToRasterized;
            profile.ConvertToRasterizedThreshold = _convertToRasterizedThreshold;
            profile.ExtractDPI = _extractDpi;
            profile.ExtractDpiFormat = _selectedExtractQuality;
            profile.RasterizeMode = _selectedRasterizeMode;
        }

        /// <summary>
        /// The setter stores the value and always raises a notification, even when the value is
        /// unchanged, so assigning true twice raises two notifications.
        /// </summary>
        public bool ImportToc
        {
            get
            {
                return _importToc;
            }
            set
            {
                _importToc = value;
                OnPropertyChanged(ImportTocPropertyChangedEventArgs);
            }
        }

        public bool ImportLinks
        {
            get
            {
                return _importLinks;
            }
            set
            {
                _importLinks = value;
                OnPropertyChanged(ImportLinksPropertyChangedEventArgs);
            }
        }

        
        public bool ForceStrictLinks
        {
            get
            {
                return _forceStrictLinks;
            }
            set
            {
                _forceStrictLinks = value;
                OnPropertyChanged(ForceStrictLinksPropertyChangedEventArgs);
            }
        }

        public bool ImportPageHeaders
        {
            get
            {
                return _importPageHeaders;
            }
            set
            {
                _importPageHeaders = value;
                OnPropertyChanged(ImportPageHeadersPropertyChangedEventArgs);
            }
        }

        public bool SplitWidePages
        {
            get { return _splitWidePages; }
            set
            {
                _splitWidePages = value;
                OnPropertyChanged(SplitWidePagesPropertyChangedEventArgs);    
            }
        }

        /// <summary>
        /// The quality model properties raise no change notification, so a bound view only sees a
        /// replaced model when it re-reads the property.
        /// </summary>
        public PageQualityModel HtmlNormalTextQuality
        {
            get { return _htmlNormalTextQuality; }
            set { _htmlNormalTextQuality = value; }
        }

        public PageQualityModel HtmlZoomTextQuality
        {
            get { return _htmlZoomTextQuality; }
            set { _htmlZoomTextQuality = value; }
        }

        public PageQualityModel HtmlNormalSubstrateQuality
        {
            get { return _htmlNormalSubstrateQuality; }
            set { _htmlNormalSubstrateQuality = value; }
        }

        public PageQualityModel HtmlZoomSubstrateQuality
        {
            get { return _htmlZoomSubstrateQuality; }
            set { _htmlZoomSubstrateQuality = value; }
        }

        // convert to rasterized
        //
        public bool ConvertToRasterized
        {
            get
            {
                return _convertToRasterized;
            }

            set
            {

                _convertToRasterized = value;  
                OnPropertyChanged(ConvertToRasterizedPropertyChangedEventArgs);
            }
        }


        // convert to rasterized threshold
        //
        public int ConvertToRasterizedThreshold
        {
            get
            {
                return _convertToRasterizedThreshold;
            }

            set
            {
                _convertToRasterizedThreshold = value;  
                OnPropertyChanged(ConvertToRasterizedThresholdPropertyChangedEventArgs);
            }
        }

        //DPI_EXTRACTION_QUALITY	
        public int ExtractDPI
        {
            get
            {
                return _extractDpi;
            }

            set
            {
                _extractDpi = value;
                OnPropertyChanged(ExtractDPIPropertyChangedEventArgs);
            }
        }
        
        //DPI_EXTRACTION_FORMAT				   
        public Priority2 SelectedExtractQuality
        {
            get
            {
                return _selectedExtractQuality;
            }

            set
            {
                _selectedExtractQuality = value;
                OnPropertyChanged(ExtractDpiFormatPropertyChangedEventArgs);
            }
        }

        //DPI_RASTERISATION_MAX
        public PageQualityModel RasterizationQuality
        {
            get
            {
                return _rasterizationQuality;
            }

            private set
            {
                _rasterizationQuality = value;
            }
        }


        // DPI_RASTERISATION_MODE 
        public RasterizeMode SelectedRasterizeMode
        {
            get
            {
                return _selectedRasterizeMode;
            }

            set
            {
                _selectedRasterizeMode = value;
                OnPropertyChanged(RasterizeModePropertyChangedEventArgs);
            }
        }

        #region Property Change Event Args
        /// <summary>
        /// Each argument object is built once per type from a lambda that selects the property,
        /// then reused for every notification instead of being allocated on each set.
        /// </summary>
        public static readonly PropertyChangedEventArgs ImportTocPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.ImportToc);
        public static readonly PropertyChangedEventArgs ImportLinksPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.ImportLinks);
        public static readonly PropertyChangedEventArgs ForceStrictLinksPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.ForceStrictLinks);
        public static readonly PropertyChangedEventArgs ImportPageHeadersPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.ImportPageHeaders);
        public static readonly PropertyChangedEventArgs SplitWidePagesPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.SplitWidePages);
        public static readonly PropertyChangedEventArgs ConvertToRasterizedPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.ConvertToRasterized);
        public static readonly PropertyChangedEventArgs ConvertToRasterizedThresholdPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.ConvertToRasterizedThreshold);
        public static readonly PropertyChangedEventArgs ExtractDPIPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.ExtractDPI);
        public static readonly PropertyChangedEventArgs ExtractDpiFormatPropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.SelectedExtractQuality);
        public static readonly PropertyChangedEventArgs RasterizeModePropertyChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<PdfImportViewModel>(k => k.SelectedRasterizeMode);
        #endregion
        /// <summary>
        /// An empty override: this class adds no behaviour of its own to this base hook.
        /// </summary>
        protected override void onPropertyChanged(PropertyChangedEventArgs e) { }
    }
}
