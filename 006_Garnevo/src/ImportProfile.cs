/*
 * Serializable import profile whose Clone gives an independent copy under a new id. Construction
 * is split in two. A public constructor is kept for serialization. A private one lets Clone start
 * from a new ImageSettings before every setting is copied across.
 */
using System;
using Garnevo.Publisher2.Data.ImportProfiles;
using Garnevo.Utilities.XmlSerialization;

[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ImportProfile")]
internal class ImportProfile : ImportProfileBase
{
    /// <summary>
    /// Obsolete with error set to true, so direct calls in code fail to compile, while reflection
    /// can still create it; it does not create Images itself.
    /// </summary>
    [Obsolete("Serialization purposes only", true)]
    public ImportProfile()
    {
    }

    /// <summary>
    /// The unused bool only gives this constructor a signature distinct from the public one.
    /// </summary>
    private ImportProfile(bool internalNotUsedBool)
    {
        Images = new ImageSettings();
    }

    public override ImportProfileBase Clone()
    {
        ImportProfile clone = new ImportProfile(false);

        clone.CreateMobileAndSEO = CreateMobileAndSEO;
        clone.Description = Description;
        clone.DetectWidePages = DetectWidePages;
        // The copy always gets a new GUID instead of the source id, so the two never share an Id.
        clone.Id = Guid.NewGuid().ToString();
        clone.Name = Name;
        clone.OptimizePng = OptimizePng;

        // Image and substrate values are copied one by one into the clone's own objects, sizes
        // through their getters and setters, so the copy shares no settings object with the
        // source.
        clone.Images.Format = Images.Format;
        clone.Images.Resolution = Images.Resolution;
        clone.Images.Compression = Images.Compression;
        clone.Images.ThumbnailQuality = Images.ThumbnailQuality;
        clone.Images.Size.SetWidth(Images.Size.GetWidth());
        clone.Images.Size.SetHeight(Images.Size.GetHeight());

        clone.Substrate.SubstrateQuality = Substrate.SubstrateQuality;
        clone.Substrate.Resolution = Substrate.Resolution;
        clone.Substrate.Compression = Substrate.Compression;
        clone.Substrate.Format = Substrate.Format;
        clone.Substrate.Size.SetHeight(Substrate.Size.GetHeight());
        clone.Substrate.Size.SetWidth(Substrate.Size.GetWidth());
        clone.Substrate.Blur = Substrate.Blur;

        clone.SubstrateMegapixels = SubstrateMegapixels;
        clone.MobileNormalMegapixels = MobileNormalMegapixels;
        clone.MobileZoomMegapixels = MobileZoomMegapixels;
        clone.NormalMegapixels = NormalMegapixels;
        clone.ZoomMegapixels = ZoomMegapixels;

        return clone;
    }
}
