/*
 * Converts a named element to an XElement, and reads XML text back into an existing element.
 */
using System.Xml.Linq;
using ElementNaming;

namespace XmlConversion
{
    internal interface IXmlConverter
    {
        XElement Serialize(INamedElement element);

        void Deserialize(string xml, INamedElement target);
    }
}
