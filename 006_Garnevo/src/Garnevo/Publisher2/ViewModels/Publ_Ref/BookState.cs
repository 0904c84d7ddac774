namespace App.Books2
{
    /// <summary>
    /// Where a publication stands in being published.
    /// </summary>
    public enum PublishEc
    {
        NotPublished,
        Requested,
        Confirmed
    }

    /// <summary>
    /// The publishing state of a publication.
    /// </summary>
    public class BookState
    {
        public PublishEc PublishEc { get; set; }
    }
}
