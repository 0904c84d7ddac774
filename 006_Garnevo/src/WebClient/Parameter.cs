namespace Garnevo.Utilities.WebRefs.Publ
{
    /// <summary>
    /// A named parameter of a publication web service request (PublicationClient).
    /// </summary>
    public partial class Parameter
    {
    }
}
