namespace Garnevo.Utilities.WebRefs.Publ
{
    /// <summary>
    /// Extra data sent with a delete request.
    /// </summary>
    public class ActionSpecificData
    {
    }
}
