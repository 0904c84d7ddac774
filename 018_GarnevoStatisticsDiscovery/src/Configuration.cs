/*
 * Root of the XML document, holding the server definitions and one top-level rule set that picks
 * one child at random; ServersDicitonary is never read from XML and is filled after loading.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Garnevo.Statistics.Discovery
{
    [XmlRoot("StatisticsConfiguration")]
    public class Configuration
    {
        public Server[] Servers { get; set; }
        [XmlIgnore]
        public Dictionary<string, Server> ServersDicitonary { get; set; }
        public AnyRuleset Rules { get; set; }
    }
}
