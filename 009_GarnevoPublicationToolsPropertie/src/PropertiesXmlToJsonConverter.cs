/*
 * Turns a properties XML tree into a compact JSON string, driven by attributes on the elements.
 * The constructor walks a clone of the node into nested dictionaries: elements with a value
 * attribute become typed scalars, and elements without one become nested objects. Elements with
 * both copy and type attributes go to dedicated parsers for pages, toc, customFiles and flip.
 * Attributes such as json, visible, prefix, lowercase, dictionary and key rename, hide or reshape
 * entries, and paths starting with "/" write into the root object from any depth. GetJson prunes
 * empty objects and serializes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;

namespace Garnevo.Publication.Tools.PropertiesConverter
{
    public class PropertiesXmlToJsonConverter
    {
        /// <summary>
        /// Свойства XML, которые не будут отражены в JSON, если их значения равны пустой строке
        /// </summary>
        public bool IgnoreEmptyStringValue { get; private set; }

        /// <summary>
        /// A deep clone taken in the constructor. Parsing reads this copy, so later changes to the
        /// caller's node do not reach the output.
        /// </summary>
        XmlNode globalNode;

        /// <summary>
        /// Root of the output. Paths that start with "/" resolve here, so a parser working deep in
        /// the tree can write top-level keys.
        /// </summary>
        Dictionary<string, object> globalObject = new Dictionary<string, object>();

        public PropertiesXmlToJsonConverter(XmlNode xmlNode, bool ignoreEmptyStringValue = true)
        {
            IgnoreEmptyStringValue = ignoreEmptyStringValue;
            globalNode = xmlNode.Clone();            
            // All conversion happens here. GetJson only prunes and serializes what this call
            // built.
            parseNode(globalNode, globalObject);
        }

        public string GetJson()
        {
            // Pruning changes globalObject itself, so repeated calls see already-pruned data.
            cleanEmptyEntries(globalObject);
            string jsonString = JsonConvert.SerializeObject(globalObject, Newtonsoft.Json.Formatting.None);
            return jsonString;
        }

        /// <summary>
        /// Удаление пустых сущностей
        /// </summary>
        private void cleanEmptyEntries(Dictionary<string, object> node)
        {
            // Keys are copied to a list because entries are removed during the loop. A dictionary
            // that becomes empty only through its own pruning survives: {a:{b:{}}} becomes {a:{}}.
            // Arrays are not entered, so empty objects inside links, images or videos lists stay.
            foreach (string key in node.Keys.ToList())
            {
                Dictionary<string, object> child = node[key] as Dictionary<string, object>;
                if (child != null)
                {
                    if (!child.Keys.Any())
                    {
                        node.Remove(key);
                    }
                    else
                    {
                        cleanEmptyEntries(child);
                    }
                }
            }
        }        

        private void parsePages(XmlNode node, Dictionary<string, object> obj)
        {
            // The page defaults are the defaultValue sibling of the element that holds the pages.
            XmlNode defaults = node.ParentNode.SelectSingleNode("defaultValue");
            XmlNodeList pages = node.ChildNodes;
            List<string> structure = new List<string>();
            for (int i = 0; i < pages.Count; i++)
            {
                // Each page becomes an object keyed by its id value. A repeated id replaces the
                // earlier object but is listed twice in structure.
                string pageId = getValue(pages[i].SelectSingleNode("id"));
                obj[pageId] = new Dictionary<string, object>();
                constructPage(defaults, pages[i], obj[pageId] as Dictionary<string, object>);
                structure.Add(pageId);
                string wideCurrentPageValue = getValue(pages[i].SelectSingleNode("wide"));
                string wideDefaultValue = getValue(defaults.SelectSingleNode("wide"));
                // A page with no wide value of its own uses the default, and a value that is not a
                // bool counts as not wide. A null after a page marks that it is wide: p1 (wide
                // true) then p2 gives structure ["p1", null, "p2"].
                if (string.Empty == wideCurrentPageValue) wideCurrentPageValue = wideDefaultValue;
                bool linkToNextpage = false;
                bool wideCurrentPage;
                if (bool.TryParse(wideCurrentPageValue, out wideCurrentPage))
                {
                    linkToNextpage |= wideCurrentPage;
                }
                if (linkToNextpage)
                {
                    structure.Add(null);
                }
                
            }
            obj["structure"] = structure.ToArray();
        }

        private void parseLink(XmlNode link, Dictionary<string, object> obj)
        {
            // Links get the float rect array rather than separate integer fields.
            parseContentCommonProperties(link, obj, true);
            string id = getValue(link.SelectSingleNode("id"));
            if (!string.IsNullOrEmpty(id)) obj["id"] = id;
            XmlNode urls = link.SelectSingleNode("urls");
            if (urls != null)
            {
                XmlNodeList urlList = urls.ChildNodes;
                if (urlList.Count > 0)
                {
                    // Only the first url child is exported, as a single url string.
                    XmlNode url = urlList[0];
                    string urlValue = getValue(url);
                    if (!string.IsNullOrEmpty(urlValue)) obj["url"] = urlValue;
                }
            }            
            string highlight = getValue(link.SelectSingleNode("isHighlited"));
            bool isHighlight;
            if (!string.IsNullOrEmpty(highlight) && bool.TryParse(highlight, out isHighlight))
                obj["highlight"] = isHighlight;
            string color = getValue(link.SelectSingleNode("color"));
            if (!string.IsNullOrEmpty(color)) obj["color"] = color;
            string target = getValue(link.SelectSingleNode("target"));
            if (!string.IsNullOrEmpty(target)) obj["target"] = target;
            string angle = getValue(link.SelectSingleNode("rotation"));
            if (!string.IsNullOrEmpty(angle))
                obj["angle"] = (Math.PI / 180.0) * float.Parse(angle, CultureInfo.InvariantCulture);
        }

        private void parseLinks(XmlNode links, Dictionary<string, object> obj)
        {
            if (links != null)
            {
                XmlNodeList linksList = links.ChildNodes;
                if (linksList.Count > 0)
                {
                    // A links element with no children emits no links key. Otherwise each child
                    // gives one array entry in document order.
                    Dictionary<string, object>[] jsonList = new Dictionary<string, object>[linksList.Count];
                    for (int i = 0; i < linksList.Count; i++)
                    {
                        jsonList[i] = new Dictionary<string, object>();
                        parseLink(linksList[i], jsonList[i]);
                    }
                    obj["links"] = jsonList;
                }
            }
        }

        private void parseImages(XmlNode images, Dictionary<string, object> obj)
        {
            if (images != null)
            {
                XmlNodeList imagesList = images.ChildNodes;
                if (imagesList.Count > 0)
                {
                    // Same pattern as links: an empty list emits nothing, and each child becomes
                    // one entry under images.
                    Dictionary<string, object>[] jsonList = new Dictionary<string, object>[imagesList.Count];
                    for (int i = 0; i < imagesList.Count; i++)
                    {
                        jsonList[i] = new Dictionary<string, object>();
                        parseImage(imagesList[i], jsonList[i]);
                    }
                    obj["images"] = jsonList;
                }
            }
        }

        private void parseVideo(XmlNode link, Dictionary<string, object> obj)
        {
            parseContentCommonProperties(link, obj, false);
            string id = getValue(link.SelectSingleNode("id"));
            if (!string.IsNullOrEmpty(id)) obj["id"] = id;
            string type = getValue(link.SelectSingleNode("type"));
            // Provider is vimeo only for type "2". Every other value, including a missing one,
            // gives youtube.
            obj["provider"] = (!string.IsNullOrEmpty(type) && type == "2") ? "vimeo" : "youtube";
            string image = getValue(link.SelectSingleNode("image"));
            if (!string.IsNullOrEmpty(image)) obj["image"] = image;
            string showImage = getValue(link.SelectSingleNode("showImage"));
            bool showImageBool;
            // An absent or empty showImage gives true. A present value that is not a bool leaves
            // the key out.
            if (!string.IsNullOrEmpty(showImage)) { if (bool.TryParse(showImage, out showImageBool)) obj["showImage"] = showImageBool; }
            else obj["showImage"] = true;
            // autoplay follows the same rule as showImage.
            string autoplay = getValue(link.SelectSingleNode("autoplay"));
            bool autoplayBool;
            if (!string.IsNullOrEmpty(autoplay)) { if (bool.TryParse(autoplay, out autoplayBool)) obj["autoplay"] = autoplayBool; }
            else obj["autoplay"] = true;
            string startFrom = getValue(link.SelectSingleNode("startFrom"));
            int startFromInt;
            // startFrom is written only when it parses as an int.
            if (!string.IsNullOrEmpty(startFrom) && int.TryParse(startFrom, out startFromInt)) obj["startFrom"] = startFromInt;
        }

        private void parseContentCommonProperties(XmlNode link, Dictionary<string, object> obj, bool useRect)
        {
            XmlNode xXml = link.SelectSingleNode("x"), yXml = link.SelectSingleNode("y"),
                            widthXml = link.SelectSingleNode("width"), heightXml = link.SelectSingleNode("height");
            // A missing element gives 0. An element that is present without a parseable value
            // throws FormatException, because getValue returns "". Invariant culture means "1.5"
            // is always read with a dot.
            float x = (xXml != null) ? float.Parse(getValue(xXml), CultureInfo.InvariantCulture) : 0, y = (yXml != null) ? float.Parse(getValue(yXml), CultureInfo.InvariantCulture) : 0,
                width = (widthXml != null) ? float.Parse(getValue(link.SelectSingleNode("width")), CultureInfo.InvariantCulture) : 0,
                height = (heightXml != null) ? float.Parse(getValue(link.SelectSingleNode("height")), CultureInfo.InvariantCulture) : 0;
            if (useRect)
            {
                // The rect order is width, height, x, y.
                List<float> rect = new List<float> { width, height, x, y };
                obj["rect"] = rect;
            }
            else
            {
                // The int cast truncates toward zero, so 12.9 gives 12 and -0.5 gives 0.
                obj["x"] = (int)x;
                obj["y"] = (int)y;
                obj["width"] = (int)width;
                obj["height"] = (int)height;
            }
            int z;
            string zVal = getValue(link.SelectSingleNode("z"));
            // zIndex is written only when z parses as an int.
            if (int.TryParse(zVal, out z)) obj["zIndex"] = z;
        }

        private void parseVideos(XmlNode videos, Dictionary<string, object> obj)
        {
            if (videos != null)
            {
                XmlNodeList videosList = videos.ChildNodes;
                if (videosList.Count > 0)
                {
                    Dictionary<string, object>[] jsonList = new Dictionary<string, object>[videosList.Count];
                    for (int i = 0; i < videosList.Count; i++)
                    {
                        jsonList[i] = new Dictionary<string, object>();
                        parseVideo(videosList[i], jsonList[i]);
                    }
                    obj["videos"] = jsonList;
                }
            }
        }

        private void constructPage(XmlNode defaultPage, XmlNode page,
            Dictionary<string, object> obj)
        {
            // Only properties whose value differs from the page default are emitted; children with
            // no default counterpart are skipped, apart from links, videos and images.
            XmlNodeList childNodes = page.ChildNodes;
            for (int i = 0; i < childNodes.Count; i++)
            {
                string name = childNodes[i].Name;
                XmlNode defaultNode = defaultPage.SelectSingleNode(name);
                // links, videos and images are handled before the default comparison, so they are
                // always emitted when present.
                if (name == "links") parseLinks(childNodes[i], obj);
                else if (name == "videos") parseVideos(childNodes[i], obj);
                else if (name == "images") parseImages(childNodes[i], obj);
                else if (defaultNode != null && getValue(defaultNode) != getValue(childNodes[i]))
                {
                    XmlAttributeCollection attributes = defaultNode.Attributes;
                    if (attributes != null)
                    {
                        // The default node's attributes (json, type, visible, prefix and so on)
                        // decide the key and the conversion; only the value comes from the page.
                        parseChildNode(clueAttributes(defaultNode, childNodes[i]), obj);
                        XmlAttribute dictAttr = attributes["dictionary"];
                        XmlAttribute keyAttr = attributes["key"];
                        if (dictAttr != null && keyAttr != null)
                        {
                            // Also records a lookup entry: with dictionary="/aliases" and
                            // key="id", a page child valued "intro" on page "p3" sets
                            // globalObject.aliases["intro"] = "p3".
                            Dictionary<string, object> moveObj = getObjectByPath(obj, dictAttr.Value);
                            XmlNode keyNode = page.SelectSingleNode(keyAttr.Value);
                            moveObj[getValue(childNodes[i])] = getValue(keyNode);
                        }
                    }
                }
            }
        }

        private void parseImage(XmlNode link, Dictionary<string, object> obj)
        {
            parseContentCommonProperties(link, obj, false);
            string id = getValue(link.SelectSingleNode("id"));
            if (!string.IsNullOrEmpty(id)) obj["id"] = id;
            string previewUrl = getValue(link.SelectSingleNode("previewUrl"));
            if (!string.IsNullOrEmpty(previewUrl)) obj["previewUrl"] = previewUrl;
            // Every url child is exported in order; one without a value attribute contributes "".
            XmlNode urls = link.SelectSingleNode("urls");
            if (urls != null)
            {
                XmlNodeList urlList = urls.ChildNodes;
                if (urlList.Count > 0)
                {
                    List<string> imageUrls = new List<string>();
                    for (int i = 0; i < urlList.Count; i++)
                    {
                        imageUrls.Add(getValue(urlList[i]));
                    }
                    obj["urls"] = imageUrls.ToArray();
                }
            }
        }

        private XmlNode clueAttributes(XmlNode defaultNode, XmlNode node)
        {
            // Cloning keeps the shared default node unchanged for later pages. The default node
            // must carry a value attribute.
            XmlNode paramNode = defaultNode.Clone();
            paramNode.Attributes["value"].Value = getValue(node);
            return paramNode;
        }

        private void parseToc(XmlNode node, Dictionary<string, object> obj)
        {
            // Only the children subtree of the toc element is exported.
            XmlNode children = node.SelectSingleNode("children");
            addChildrenToToc(children, obj);
        }

        private void addChildrenToToc(XmlNode node, Dictionary<string, object> obj)
        {
            if (node != null)
            {
                XmlNodeList childrenList = node.ChildNodes;
                // A children element with no items still gives children: [], which pruning keeps
                // because it is an array.
                Dictionary<string, object>[] jsonList = new Dictionary<string, object>[childrenList.Count];
                for (int i = 0; i < childrenList.Count; i++)
                {
                    jsonList[i] = new Dictionary<string, object>();
                    parseTocItem(childrenList[i], jsonList[i]);
                }
                obj["children"] = jsonList;
            }
        }



        /// <summary>
        /// Returns "" both when the node is missing and when it has no value attribute, so callers
        /// cannot tell absent from empty.
        /// </summary>
        private string getValue(XmlNode node)
        {
            if (node != null && node.Attributes != null)
            {
                XmlAttribute valueAttr = node.Attributes["value"];
                if (valueAttr != null) return valueAttr.Value;
            }
            return "";
        }

        private void parseTocItem(XmlNode node, Dictionary<string, object> obj)
        {
            XmlNode children = node.SelectSingleNode("children");
            string title = getValue(node.SelectSingleNode("title"));
            string pageNumber = getValue(node.SelectSingleNode("pageNumber"));
            // title is always set, possibly to "", while page is set only when pageNumber parses
            // as an int.
            obj["title"] = title;
            int page;
            if (int.TryParse(pageNumber, out page)) obj["page"] = page;
            addChildrenToToc(children, obj);
        }

        private void parseCustomFiles(XmlNode node, Dictionary<string, object> obj)
        {
            XmlNodeList childrenList = node.ChildNodes;
            // Each child gives one {url, size} entry; the customFiles key is set even when there
            // are no children.
            Dictionary<string, object>[] jsonList = new Dictionary<string, object>[childrenList.Count];
            for (int i = 0; i < childrenList.Count; i++)
            {
                jsonList[i] = new Dictionary<string, object>();
                parseDownloadItem(childrenList[i], jsonList[i]);
            }
            obj["customFiles"] = jsonList;
        }

        private void parseDownloadItem(XmlNode node, Dictionary<string, object> obj)
        {
            string url = getValue(node.SelectSingleNode("fileURL"));
            string size = getValue(node.SelectSingleNode("fileSize"));
            obj["url"] = url;
            int sizeInt;
            if (int.TryParse(size, out sizeInt)) obj["size"] = sizeInt;
        }

        private void parseFlip(XmlNode node, Dictionary<string, object> obj)
        {
            XmlNode enabled = node.SelectSingleNode("enabled");
            // bool.Parse throws on anything but true or false, including a missing value, which
            // getValue turns into "".
            if (enabled != null) obj["enabled"] = bool.Parse(getValue(enabled));
            XmlNode volume = node.SelectSingleNode("volume");
            if (volume != null)
            {
                string volumeString = getValue(volume);
                int volumeInt = 0;
                // An unparseable volume is written as 0.
                int.TryParse(volumeString, out volumeInt);
                obj["volume"] = volumeInt;
            }
            // A prefix attribute on the flip element is put in front of every hard and soft url.
            XmlAttribute prefixAttr = node.Attributes["prefix"];
            XmlNode hardCoverStart = node.SelectSingleNode("hardCoverStart");
            if (hardCoverStart != null)
            {
                string url = getValue(hardCoverStart.SelectSingleNode("url"));
                if (prefixAttr != null) url = prefixAttr.Value + url;
                // The hard cover url is wrapped in a one-element array.
                obj["hard"] = new string[] { url };
            }
            XmlNode softFlipItems = node.SelectSingleNode("softFlipEffects");
            if (softFlipItems != null)
            {
                XmlNodeList children = softFlipItems.ChildNodes;
                string[] soft = new string[children.Count];
                for (int i = 0; i < children.Count; i++)
                {
                    XmlNode child = children.Item(i);
                    string url = getValue(child.SelectSingleNode("url"));
                    if (prefixAttr != null) url = prefixAttr.Value + url;
                    soft[i] = url;
                }
                obj["soft"] = soft;
            }
        }

        private void parseSoftFlipItem(XmlNode node, Dictionary<string, object> obj, XmlAttribute prefix)
        {
            string url = getValue(node.SelectSingleNode("url"));
            obj["url"] = (prefix == null) ? url : prefix.Value + url;
        }

        private void parseNode(XmlNode node, Dictionary<string, object> obj)
        {
            XmlAttributeCollection nodeAttrs = node.Attributes;
            XmlAttribute copyAttr = nodeAttrs["copy"];
            XmlAttribute typeAttr = nodeAttrs["type"];
            // Both attributes are needed for the dedicated parsers; a type not listed here writes
            // nothing for the node.
            if (copyAttr != null && typeAttr != null)
            {
                switch (typeAttr.Value)
                {
                    case "toc":
                        parseToc(node, obj);
                        break;
                    case "customFiles":
                        parseCustomFiles(node, obj);
                        break;
                    case "pages":
                        parsePages(node, obj);
                        break;
                    case "flip":
                        parseFlip(node, obj);
                        break;
                }
            }
            else
            {
                XmlNodeList childNodes = node.ChildNodes;
                // Children are written straight into the same object; this node adds no level of
                // its own.
                foreach (XmlNode childNode in childNodes)
                    parseChildNode(childNode, obj);
            }
        }

        bool calculateVisibility(XmlNode node)
        {
            // A missing node, a missing or empty value, or a value that does not parse as its type
            // all count as false. With type int, "0" is false; with type number, "0.5" is true.
            bool result = false;
            if (node != null)
            {
                XmlAttributeCollection attrs = node.Attributes;
                XmlAttribute typeAttr = attrs["type"];
                XmlAttribute valueAttr = attrs["value"];
                string valueType = typeAttr != null ? typeAttr.Value : "string";
                string value = valueAttr != null ? valueAttr.Value : "";

                if (string.IsNullOrEmpty(value))
                    return false;

                int valueInt;
                bool valueBoolean;
                double valueNumber;
                switch (valueType)
                {
                    case "bool":
                        if (bool.TryParse(value, out valueBoolean))
                        {
                            result = valueBoolean;
                        }
                        break;
                    case "number":
                        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out valueNumber))
                        {
                            result = (0 != valueNumber);
                        }
                        break;
                    case "int":
                        if (int.TryParse(value, out valueInt))
                        {
                            result = (0 != valueInt);
                        }
                        break;
                    default:
                        // The empty case has already returned, so any other type counts as true
                        // here.
                        result = (string.Empty != value);
                        break;
                }
            }
            return result;
        }

        private void parseChildNode(XmlNode childNode, Dictionary<string, object> obj)
        {
            XmlAttributeCollection attrs = childNode.Attributes;
            if (attrs != null)
            {
                string key = childNode.Name;
                XmlAttribute jsonKeyAttr = attrs["json"];
                XmlAttribute valueAttr = attrs["value"];
                // The json attribute renames the key and may be a path such as "a/b" or "/a",
                // resolved by setValue or getObjectByPath.
                if (jsonKeyAttr != null) key = jsonKeyAttr.Value;

                bool visible = true;
                XmlAttribute visibleAttr = attrs["visible"];
                if (visibleAttr != null)
                {
                    string visibleLogicExpression = visibleAttr.Value;
                    LogicCalculator lc = new LogicCalculator(visibleLogicExpression);
                    // With visible="showTitle$$true", the literal "true" is used as is, and
                    // showTitle is run as an XPath relative to this element and judged by
                    // calculateVisibility. The result is true only if that child's value counts as
                    // true.
                    string[] members = lc.getSource();
                    List<bool> valueList = new List<bool>();
                    for (int i = 0; i < members.Length; i++)
                    {
                        bool value = false;
                        if (!bool.TryParse(members[i], out value))
                        {
                            XmlNode member = childNode.SelectSingleNode(members[i]);
                            value = calculateVisibility(member);
                        }
                            
                        valueList.Add(value);
                    }
                    visible = lc.calculate(valueList.ToArray());
                }

                if (visible)
                {

                    XmlAttribute prefix = attrs["prefix"];
                    XmlAttribute lowercase = attrs["lowercase"];

                    if (valueAttr != null)
                    {
                        bool mustBeLowercase = false;
                        // A lowercase value that is not a bool counts as false.
                        if (lowercase != null) { if (bool.TryParse(lowercase.Value, out mustBeLowercase)) { } }

                        XmlAttribute valueTypeAttr = attrs["type"];

                        // The prefix is added only to a non-empty value: prefix "img/" and "a.png"
                        // give "img/a.png", while an empty value stays empty and can be skipped by
                        // setValue.
                        string resultValue = (prefix != null && !string.IsNullOrEmpty(valueAttr.Value) ? prefix.Value : "") + valueAttr.Value;
                        if (mustBeLowercase && !string.IsNullOrEmpty(resultValue))
                            resultValue = resultValue.ToLowerInvariant();

                        setValue(obj, resultValue, (valueTypeAttr != null) ? valueTypeAttr.Value : "string", key);
                    }
                    else
                    {
                        // An element without a value becomes a nested object at key; it is created
                        // even if nothing lands in it, and GetJson later prunes it.
                        parseNode(childNode, getObjectByPath(obj, key));
                    }
                }
            }
        }

        private Dictionary<string, object> getObjectByPath(Dictionary<string, object> obj, string path)
        {
            // "a" gives obj.a, "a/b" gives obj.a.b, and "/a/b" gives globalObject.a.b, creating
            // any missing levels along the way.
            string[] pathArray = path.Split("/".ToCharArray());
            if (pathArray.Length == 1)
            {
                if (!obj.ContainsKey(pathArray[0])) obj[pathArray[0]] = new Dictionary<string, object>();
                return obj[pathArray[0]] as Dictionary<string, object>;
            }
            else if (pathArray.Length > 1)
            {
                Dictionary<string, object> current = (pathArray[0] == string.Empty) ? globalObject : obj;
                for (int i = (pathArray[0] == string.Empty) ? 1 : 0; i < pathArray.Length; i++)
                {
                    // Empty segments are skipped, so "a//b" resolves like "a/b".
                    if (pathArray[i] != string.Empty)
                    {
                        if (!current.ContainsKey(pathArray[i])) current[pathArray[i]] = new Dictionary<string, object>();
                        current = current[pathArray[i]] as Dictionary<string, object>;
                    }
                }
                return current;
            }
            else return null;
        }

        private void setValue(Dictionary<string, object> obj, string value, string type, string path)
        {
            // The empty-string skip applies only to type string; other types with an empty value
            // fail to parse and are left unset, and unknown types store "".
            if (type == "string" && string.IsNullOrEmpty(value) && IgnoreEmptyStringValue) return;

            // The path is split at most once, so "a/b/c" recurses with "b/c" inside obj.a. A
            // leading "/" leaves an empty first part and restarts from globalObject.
            string[] pathArray = path.Split("/".ToCharArray(), 2);
            if (pathArray.Length == 1)
            {
                bool boolValue;
                int intValue;
                double doubleValue;
                switch (type)
                {
                    case "bool":
                        // Unparseable values leave the key unset rather than writing a default.
                        if (bool.TryParse(value, out boolValue)) obj[pathArray[0]] = boolValue;
                        break;
                    case "int":
                        if (int.TryParse(value, out intValue)) obj[pathArray[0]] = intValue;
                        break;
                    case "number":
                        // Numbers are parsed with invariant culture, so "2.5" reads the same on
                        // every machine.
                        if (double.TryParse(value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out doubleValue)) obj[pathArray[0]] = doubleValue;
                        break;
                    default:
                        obj[pathArray[0]] = value;
                        break;
                }
            }
            else if (pathArray.Length == 2)
            {
                if (pathArray[0] == string.Empty) setValue(globalObject, value, type, pathArray[1]);
                else
                {
                    if (!obj.ContainsKey(pathArray[0])) obj[pathArray[0]] = new Dictionary<string, object>();
                    setValue(obj[pathArray[0]] as Dictionary<string, object>, value, type, pathArray[1]);
                }
            }
        }
    }
}
