namespace PublisherWebService
{
    /// <summary>
    /// The client of the publisher web service (PublisherServiceClient) as sessions and the
    /// publication client hold it.
    /// </summary>
    public interface IPublisherService
    {
        /// <summary>
        /// Where the publication's files whose paths start with an included prefix and with no
        /// excluded one are read, or its files are uploaded.
        /// </summary>
        Garnevo.Utilities.WebRefs.Publ.DownloadLinkResponse GetFiles(int book, string[] includePrefixes, string[] excludePrefixes);
    }
}
