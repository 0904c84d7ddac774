namespace PublisherWebService
{
    /// <summary>
    /// The client of the publisher web service (PublisherServiceClient) as sessions and the
    /// publication client hold it.
    /// </summary>
    public interface IPublisherService
    {
    }
}
