/*
 * Holds a base URI, a sitemap URI, two folder names, a description and one flag. The URIs and the
 * description go through Get/Set method pairs and the rest through properties, and no accessor
 * checks its value.
 */
namespace Publishing3
{
  using System;

  public class SeoSettings
  {
    private Uri baseUri;
    private Uri sitemapUri;
    private string filesFolderName;
    private string assetsFolderName;
    private string description;
    private bool isSeoPoweredByLinkOn;

    /// <summary>
    /// Returns null until SetBaseUri is called, as do the other reference-typed getters before
    /// their setters run.
    /// </summary>
    public Uri GetBaseUri()
    {
      return this.baseUri;
    }

    public void SetBaseUri(Uri value)
    {
      this.baseUri = value;
    }

    public Uri GetSitemapUri()
    {
      return this.sitemapUri;
    }

    public void SetSitemapUri(Uri value)
    {
      this.sitemapUri = value;
    }

    public string FilesFolderName
    {
      get { return this.filesFolderName; }
      set { this.filesFolderName = value; }
    }

    public string AssetsFolderName
    {
      get { return this.assetsFolderName; }
      set { this.assetsFolderName = value; }
    }

    public string GetDescription()
    {
      return this.description;
    }

    public void SetDescription(string value)
    {
      this.description = value;
    }

    public bool IsSeoPoweredByLinkOn
    {
      get { return this.isSeoPoweredByLinkOn; }
      set { this.isSeoPoweredByLinkOn = value; }
    }
  }
}
