namespace Sharing.Keys
{
    /// <summary>
    /// Identifies what a publication repository records as acknowledged
    /// (PublicationRepository.Acknowledged, Update).
    /// </summary>
    internal class ObjectKey
    {
    }
}
