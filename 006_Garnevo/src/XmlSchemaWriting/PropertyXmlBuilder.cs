/*
 * Keeps the name passed to ApplyName and returns it from GetElementName; the name is null until
 * ApplyName is called.
 */
namespace XmlSchemaWriting {
    internal class PropertyXmlBuilder : ElementNaming.INamedElement
    {
    private string elementName;

    public string GetElementName()
    {
        return elementName;
    }

    public void ApplyName(string name)
    {
        elementName = name;
    }
}
}
