using System;
using Garnevo.Utilities.XmlSerialization;
using App.Common;
using DocumentVersions;
using MobileSeoSettings;
using HtmlSettings;
using PageImageSettings;
using SettingsNodeSerializers;

namespace ImportModels
{
    /// <summary>
    /// Stored as an "ImportProfile" tree node whose "Type" field picks the concrete subclass
    /// through SettingsTypeNameMapper, so renaming a subclass or changing the mapper breaks reading
    /// saved profiles.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ImportProfile", TypeFieldName = "Type",
        NodeDescriptorType = typeof(SettingsTypeNameMapper))]
    abstract class ImportProfileBase : VersionedDocument
    {
        /// <summary>
        /// Backing field for IsPrebuild; not marked for serialization, so it is not read back from
        /// saved data and keeps whatever the constructor or a subclass sets.
        /// </summary>
        bool m_IsPrebuild;

        #region Serialized fields

        /// <summary>
        /// Import profile unique Id
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Id")]
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Mobile & SEO redability
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CreateMobileAndSEO")]
        public bool CreateMobileAndSEO { get; set; }

        /// <summary>
        /// Wide pages
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DetectWidePages")]
        public bool DetectWidePages { get; set; }

        /// <summary>
        /// Optimize PNGs
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "OptimizePNG")]
        public bool OptimizePng { get; set; }

        /// <summary>
        /// Import profile description for display purposes
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Description")]
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Import profile name.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized mpx value for the normal resolution.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "NormalMPx")]
        public int NormalMPx
        {
            get;
            protected set;
        }

        /// <summary>
        /// Serialized mpx value for the zoom resolution.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ZoomMPx")]
        public int ZoomMpx
        {
            get;
            protected set;
        }

        /// <summary>
        /// Serialized mpx value for the substrate resolution.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SubstrateMPx")]
        public int SubstrateMpx
        {
            get;
            protected set;
        }

        /// <summary>
        /// Serialized mpx value for the mobile normal resolution.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MobileNormalMPx")]
        public int MobileNormalMpx
        {
            get;
            protected set;
        }

        /// <summary>
        /// Serialized mpx value for the mobile zoom resolution.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MobileZoomMPx")]
        public int MobileZoomMpx
        {
            get;
            protected set;
        }

        /// <summary>
        /// Serialize the bit of the read only state for factory profiles.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsReadOnly")]
        public bool IsReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized date which shows when this profile has been used.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LastUsed")]
        public DateTime LastUsed
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a nested child node rather than a field; null when the saved profile has no
        /// such node.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public MobileSeoImageSettings ChildProfile
        {
            get;
            set;
        }


        #endregion

        /// <summary>
        /// Every profile starts as prebuilt; subclasses clear the flag for profiles created by the
        /// user.
        /// </summary>
        public bool IsPrebuild
        {
            get
            {
                return m_IsPrebuild;
            }
            protected set
            {
                m_IsPrebuild = value;
            }
        }

        public abstract HtmlSettingsNode GetChildren();
        public abstract PageImageSettingsBase GetSettings();

        /// <summary>
        /// Base profiles report the default status and priority zero; subclasses override to rank
        /// or classify themselves.
        /// </summary>
        public virtual StatusKind GetParent()
        {
            return default(StatusKind);
        }

        public virtual int GetPriority()
        {
            return 0;
        }

        #region Constructor
        protected ImportProfileBase()
        {
            IsPrebuild = true;
        }
        #endregion

        /// <summary>
        /// Every stored version is accepted, so saved profiles of any version load without
        /// conversion here.
        /// </summary>
        protected override bool IsVersionCompatible()
        {
            return true;
        }

        /// <summary>
        /// Subclasses return their own copy so the concrete type and its resolution values are
        /// kept.
        /// </summary>
        public abstract ImportProfileBase Clone();

        // The profile browser's state (ProfilesViewModelBase): the one chosen, shown while custom
        // profiles are on, and the profile picked when none is chosen.
        public bool Selected { get; set; }
        public bool Enabled { get; set; }
        public bool AutoDetect { get; set; }

        // The PDF import options that the PDF import settings editor loads and saves
        // (PdfImportSettings2.PdfImportViewModel).
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ImportTOC")]
        public bool IncludeToc { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ImportLinks")]
        public bool IncludeLinks { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ForceStrictLinks")]
        public bool ForceLinks { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ImportPageHeaders")]
        public bool IncludePageHeaders { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SplitWidePages")]
        public bool SplitWidePages { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ConvertToRasterized")]
        public bool ConvertToRasterized { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ConvertToRasterizedThreshold")]
        public int ConvertToRasterizedThreshold { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ExtractDPI")]
        public int ExtractDPI { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ExtractDpiFormat")]
        public Priorities.Priority2 ExtractDpiFormat { get; set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "RasterizeMode")]
        public Garnevo.Publisher2.Data.PdfImport.ImageFormat.RasterizeMode RasterizeMode { get; set; }
    }
}
