/*
 * Type is read from an attribute and Url from the element's text content.
 */
using System;
using System.Xml.Serialization;

namespace Garnevo.Statistics.Discovery
{
    public class Endpoint
    {
        [XmlAttribute]
        public string Type { get; set; }

        [XmlText]
        public string Url { get; set; }
    }
}
