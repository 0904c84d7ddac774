/*
 * Keeps the source string given to the constructor, while the getters for name, version, edition,
 * preview path and thumbnail path each return null.
 */
namespace ProjectStorage {
  internal class ProjectMetadataStore {
    private readonly object _source;
    public string GetProjectName() => null;
    public string GetPublisherVersion() => null;
    public string GetPublisherEdition() => null;
    public string GetPreviewPath() => null;
    public string GetThumbnailPath() => null;
    public ProjectMetadataStore(string source) {
      this._source = source;
    }
  }
}
