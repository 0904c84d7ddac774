/*
 * Base for composite rules: the AnyOf, Server and AllOf child elements deserialize into their
 * matching subclasses, in document order.
 */
using System.Xml.Serialization;

namespace Garnevo.Statistics.Discovery
{
    public abstract class Ruleset : RulesetElement
    {
        [XmlElement("AnyOf", typeof(AnyRuleset))]
        [XmlElement("Server", typeof(ServerRef))]
        [XmlElement("AllOf", typeof(AllRuleset))]
        public RulesetElement[] Rules { get; set; }
    }
}
