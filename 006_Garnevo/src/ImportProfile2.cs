/*
 * Defines a concrete import profile with four flags of its own (links, table of contents, page
 * headers, splitting wide pages) and a child ProfileSettings node. The public parameterless
 * constructor is for the serializer only and leaves Settings unset. Clone uses a private
 * constructor that does create Settings, then copies values onto the new object one by one. The
 * copy gets a freshly generated Id.
 */
using System;
using Garnevo.Publisher2.Data.ImportProfiles;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Newtonsoft.Json;
using SerializeNodeFieldAttribute
    = Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.
        SerializeNodeFieldAttribute;
using SerializeTreeNodeAttribute
    = Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.
        SerializeTreeNodeAttribute;

    [SerializeTreeNode(TreeNodeName = "ImportProfile")]
    internal class ImportProfile2 : ImportProfileBase {
     /// <summary>
     /// The four flags have private setters, so among the code shown only this class, in Clone,
     /// assigns them.
     /// </summary>
     private bool ___strippingLinksBase;[SerializeNodeField(NodeFieldName="ImportLinks")]public bool ImportLinks{get{return ___strippingLinksBase;}private set{___strippingLinksBase=value;}}
private bool ____strippingLinksBase;[SerializeNodeField(NodeFieldName="ImportTOC")]public bool ImportTOC{get{return ____strippingLinksBase;}private set{____strippingLinksBase=value;}}
private bool _____strippingLinksBase;[SerializeNodeField(NodeFieldName="ImportPageHeaders")]public bool ImportPageHeaders{get{return _____strippingLinksBase;}private set{_____strippingLinksBase=value;}}
private bool ______strippingLinksBase;[SerializeNodeField(NodeFieldName="SplitWidePages")]public bool SplitWidePages{get{return ______strippingLinksBase;}private set{______strippingLinksBase=value;}}
        // How its PDF pages are made; the serializer fills it on load.
        [SerializeChildTreeNode] public ProfileSettings Settings { get; private set; }
        /// <summary>
        /// Because the Obsolete attribute has its error flag set to true, any compiled call to this
        /// constructor is rejected. Reflection can still invoke it.
        /// </summary>
        [Obsolete("Serialization purposes only", true)]
        public ImportProfile2() { }
        /// <summary>
        /// The bool argument is never read; it only gives this overload a signature distinct from
        /// the obsolete one. Settings must exist before Clone writes into it, while Substrate
        /// already comes from the base constructor.
        /// </summary>
        private ImportProfile2(bool internalNotUsedBool) {Settings = new ProfileSettings ();}
        /// <summary>
        /// Returns a new ImportProfile2 that matches this one in its flags, name, description,
        /// megapixel limits and the Settings and Substrate values. It differs in Id and in the
        /// members it leaves unset.
        /// </summary>
        public override ImportProfileBase Clone() {
            ImportProfile2 importProfileXml = new ImportProfile2(false );
            importProfileXml.CreateMobileAndSEO = CreateMobileAndSEO;
            importProfileXml.Description = Description;
            importProfileXml.DetectWidePages = DetectWidePages;
            importProfileXml.SplitWidePages = SplitWidePages;
            // The copy is given a new Id instead of the source's, so the clone and the original
            // never share an Id through this method.
            importProfileXml.Id = IdGenerator.GetProfileId(
                    IdGenerator.Encoding).ToString();
            importProfileXml.ImportLinks = ImportLinks;
            importProfileXml.ImportTOC = ImportTOC;
            importProfileXml.ImportPageHeaders = ImportPageHeaders;
            importProfileXml.Name = Name;
            importProfileXml.OptimizePng = OptimizePng;
            /* Settings */
            importProfileXml.Settings.QualityMode = Settings.QualityMode;
            // Preset values are read from this profile and set on the clone's own preset objects.
            // Preset objects are never assigned across from the source.
            importProfileXml.Settings.RasterizationPreset.SetImageQuality(
                Settings.RasterizationPreset.GetImageQuality());
            importProfileXml.Settings.RasterizationPreset.SetImageResize(
                Settings.RasterizationPreset.GetImageResize());
            importProfileXml.Settings.ExtractionPreset.SetImageSubSampling(
                Settings.ExtractionPreset.GetImageSubSampling());
            importProfileXml.Settings.ExtractionPreset.SetExtractDPI(
                Settings.ExtractionPreset.ExtractDPI);
            importProfileXml.Settings.ExtractionPreset.SetImageQuality(
                Settings.ExtractionPreset.GetImageQuality());
            importProfileXml.Settings.ExtractionPreset.SetImageResize(
                Settings.ExtractionPreset.GetImageResize());
            // Settings holds an ExtractDPI of its own besides the one in ExtractionPreset, and
            // both are copied.
            importProfileXml.Settings.ExtractDPI = Settings.ExtractDPI;
            importProfileXml.Settings.RasterizationQuality = Settings.RasterizationQuality;
            importProfileXml.Settings.ThumbnailQuality = Settings.ThumbnailQuality;
            importProfileXml.Settings.QualityProfileId = Settings.QualityProfileId;
            /* SubstrateSettings */
            importProfileXml.Substrate.RasterizationPreset
                    .SetImageQuality(
                Substrate.RasterizationPreset.GetImageQuality());
            importProfileXml.Substrate.RasterizationPreset
                    .SetImageResize(Substrate
                    .RasterizationPreset.GetImageResize());
            importProfileXml.Substrate.QualityMode
                = Substrate.QualityMode;
            importProfileXml.Substrate.SubstrateQuality = Substrate.SubstrateQuality;
            importProfileXml.Substrate.ExtractDPI = Substrate.ExtractDPI;
            importProfileXml.Substrate.QualityProfileId = Substrate.QualityProfileId;
            importProfileXml.Substrate.SubstrateMode = Substrate.SubstrateMode;
            // These assignments use the base class's protected setters, which are reachable here
            // because ImportProfile2 derives from ImportProfileBase.
            importProfileXml.SubstrateMegapixels = SubstrateMegapixels;
            importProfileXml.MobileNormalMegapixels = MobileNormalMegapixels;
            importProfileXml.MobileZoomMegapixels = MobileZoomMegapixels;
            importProfileXml.NormalMegapixels = NormalMegapixels;
            importProfileXml.ZoomMegapixels = ZoomMegapixels;
            // IsReadOnly, LastUsed and IsPrebuild are never assigned in Clone, so the returned
            // copy keeps their default values.
            return importProfileXml;
        }}
