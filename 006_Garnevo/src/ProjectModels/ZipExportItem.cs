namespace ProjectModels
{
    /// <summary>
    /// Settings of a publication output that is packed into an archive (the Mac package).
    /// </summary>
    internal abstract class ZipExportItem : ExportItem
    {
        /// <summary>
        /// The name of the file the package's publication info is written to.
        /// </summary>
        protected abstract string GetPublicationInfoFileName();
    }
}
