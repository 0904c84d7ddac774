/*
 * Named server definition: its Name attribute keys lookups, and each Endpoint child element
 * becomes one entry.
 */
using System.Xml.Serialization;

namespace Garnevo.Statistics.Discovery
{
    public class Server
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Endpoint")]
        public Endpoint[] Endpoints { get; set; }
    }
}
