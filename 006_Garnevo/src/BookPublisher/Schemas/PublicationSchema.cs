namespace BookPublisher.Schemas
{
    /// <summary>
    /// The schema of the publication being edited (its book): what project windows, page editors
    /// and exporters are given.
    /// </summary>
    internal class PublicationSchema
    {
    }
}
