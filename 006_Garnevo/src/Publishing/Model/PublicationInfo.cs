namespace Publishing.Model
{
    /// <summary>
    /// The outcome of a publication job (IPublicationJob.GetResult), watched by the publish panel.
    /// </summary>
    internal class PublicationInfo
    {
    }
}
