/*
 * Exposes an element's name through one parameterless string method.
 */
namespace ElementNaming
{
    internal interface INamedElement
    {
        string GetElementName();
    }
}
