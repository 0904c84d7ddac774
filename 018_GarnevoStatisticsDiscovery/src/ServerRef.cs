/*
 * Leaf rule that refers to a server by its Name attribute and always yields exactly that one name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Garnevo.Statistics.Discovery
{
    public class ServerRef : RulesetElement
    {
        [XmlAttribute]
        public string Name { get; set; }

        public override IEnumerable<string> Choose()
        {
            yield return Name;
        }
    }
}
