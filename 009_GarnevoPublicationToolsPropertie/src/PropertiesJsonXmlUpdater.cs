/*
 * Copies zoom formats from a JSON settings object into a properties XML document as imgFormat
 * elements. The constructor parses the JSON once. updateXmlDoc then writes
 * page.defaults.zoomFormat under the pages defaultValue node, and page.<id>.zoomFormat under each
 * page element whose id value is a key of the page object.
 */
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garnevo.Publication.Tools.PropertiesConverter
{
    public class PropertiesJsonXmlUpdater
    {
        JObject jsonObject;

        public PropertiesJsonXmlUpdater(string jsonString)
        {
            // If the JSON root is not an object, the cast gives null and updateXmlDoc changes
            // nothing.
            jsonObject = JsonConvert.DeserializeObject(jsonString) as JObject;
        }

        /// <summary>
        /// Each call appends a new element and leaves existing imgFormat children in place, so
        /// running the update twice adds a second entry.
        /// </summary>
        void addImgElement(XmlNode node, string value)
        {
            XmlElement element = node.OwnerDocument.CreateElement("imgFormat");
            element.SetAttribute("value", value);
            node.AppendChild(element);
        }

        string getValue(XmlNode node)
        {
            if (node != null && node.Attributes != null)
            {
                XmlAttribute valueAttr = node.Attributes["value"];
                if (valueAttr != null) return valueAttr.Value;
            }
            return "";
        }

        /// <summary>
        /// Обновление XmlDocument по данным, получаемым из JSON
        /// </summary>
        public void updateXmlDoc(XmlDocument docProperties)
        {
            if (jsonObject != null && jsonObject["page"] != null)
            {
                if (jsonObject["page"]["defaults"] != null && jsonObject["page"]["defaults"]["zoomFormat"] != null)
                {
                    string zoomFormat = jsonObject["page"]["defaults"]["zoomFormat"].ToString();
                    // The XPath is absolute, so it resolves from the document root whatever
                    // LastChild is.
                    XmlNode defaultValueNode = docProperties.LastChild.SelectSingleNode("/Properties/bookProperties/pages/defaultValue");
                    // A missing defaultValue is created under pages before use, so the pages
                    // element must exist.
                    if (defaultValueNode == null)
                    {
                        XmlNode defaultNode = docProperties.LastChild.SelectSingleNode("/Properties/bookProperties/pages");
                        XmlElement element = defaultNode.OwnerDocument.CreateElement("defaultValue");
                        defaultNode.AppendChild(element);
                        defaultValueNode = docProperties.LastChild.SelectSingleNode("/Properties/bookProperties/pages/defaultValue");
                    }
                    addImgElement(defaultValueNode, zoomFormat);
                }
                XmlNodeList pages = docProperties.LastChild.SelectSingleNode("/Properties/bookProperties/pages/elements").ChildNodes;
                for (int i = 0; i < pages.Count; i++)
                {
                    XmlNode page = pages[i];
                    // A page is matched by the value attribute of its id child. Pages with no JSON
                    // entry, or with an entry that lacks zoomFormat, stay unchanged.
                    string pageId = getValue(page.SelectSingleNode("id"));
                    if (jsonObject["page"][pageId] != null && jsonObject["page"][pageId]["zoomFormat"] != null)
                    {
                        string zoomFormat = jsonObject["page"][pageId]["zoomFormat"].ToString();                        
                        addImgElement(page, zoomFormat);
                    }
                }
            }
        }
    }
}
