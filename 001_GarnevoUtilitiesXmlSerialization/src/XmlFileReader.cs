/*
 * Loads an XML file from disk as either an XDocument or an XmlDocument. It opens the file
 * read-only and closes the stream once loading finishes.
 */
namespace Garnevo.Utilities.XmlSerialization
{
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;

    public class XmlFileReader
    {
        public static XDocument ReadXDoc(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return XDocument.Load(stream);
            }
        }

        public static XmlDocument ReadXmlDoc(string fileName)
        {
            var result = new XmlDocument();
            // A null XmlResolver stops XmlDocument from resolving external resources, such as DTDs
            // or external entities, during Load.
            result.XmlResolver = null;

            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                result.Load(stream);
            }

            return result;
        }
    }
}
