namespace Garnevo.Utilities.WebRefs.Publ
{
    /// <summary>
    /// Who may open a series: anyone, readers who know its password, or only the readers it is
    /// shared with.
    /// </summary>
    public enum SeriesSharing
    {
        Public,
        Password,
        Private
    }
}
