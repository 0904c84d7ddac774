/*
 * Holds per-domain asset and host settings as a folder node. Each value sits in a private field
 * that is read through a public method and can be assigned only through a matching private setter
 * inside this class. No reader depends on another, so no call order is needed, and each reader
 * returns null until its field is assigned. DomainsFileName is the one auto-property, and it keeps
 * the same private-write rule.
 */
using Folders;
internal class DomainSettings : FolderNode
{
    private App.Models2.ResourceBase imageAssets;
    private ExtraResources styleAssets;
    private Logging5.TokenHolder linkAssets;
    private MetaCollection metaAssets;
    private FolderNode parentConfig;
    private FolderNode fallbackConfig;
    private string cdnHost;
    private string staticHost;
    private string cacheKey;
    private string versionTag;
    private string assetBase;
    private string domainName;

    /// <summary>
    /// Overrides the base reset hook with an empty body. It does not call the base version and
    /// clears none of the fields below.
    /// </summary>
    protected override void OnReset()
    {
    }

    public App.Models2.ResourceBase ImageAssets() => this.imageAssets;

    private void SetImageAssets(App.Models2.ResourceBase a)
    {
        this.imageAssets = a;
    }

    public ExtraResources StyleAssets() => this.styleAssets;

    private void SetStyleAssets(ExtraResources a)
    {
        this.styleAssets = a;
    }

    public Logging5.TokenHolder LinkAssets() => this.linkAssets;

    private void SetLinkAssets(Logging5.TokenHolder a)
    {
        this.linkAssets = a;
    }

    public MetaCollection MetaAssets() => this.metaAssets;

    private void SetMetaAssets(MetaCollection a)
    {
        this.metaAssets = a;
    }

    /// <summary>
    /// The parent and fallback configurations are plain FolderNode references. Nothing here walks
    /// them or falls back to them when a value is null.
    /// </summary>
    public FolderNode ParentConfig() => this.parentConfig;

    private void SetParentConfig(FolderNode a)
    {
        this.parentConfig = a;
    }

    public FolderNode FallbackConfig() => this.fallbackConfig;

    private void SetFallbackConfig(FolderNode a)
    {
        this.fallbackConfig = a;
    }

    public string CdnHost() => this.cdnHost;

    private void SetCdnHost(string a)
    {
        this.cdnHost = a;
    }

    public string StaticHost() => this.staticHost;

    private void SetStaticHost(string a)
    {
        this.staticHost = a;
    }

    public string DomainsFileName { get; private set; }

    public string CacheKey() => this.cacheKey;

    private void SetCacheKey(string a)
    {
        this.cacheKey = a;
    }

    public string VersionTag() => this.versionTag;

    private void SetVersionTag(string a)
    {
        this.versionTag = a;
    }

    public string AssetBase() => this.assetBase;

    private void SetAssetBase(string a)
    {
        this.assetBase = a;
    }

    public string DomainName() => this.domainName;

    private void SetDomainName(string a)
    {
        this.domainName = a;
    }
}
