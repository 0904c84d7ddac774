/*
 * Maps a dotted page-property path and its raw value to a JSON path of the form pages.N.key and a
 * literal-formatted value. The last path segment is looked up under the default page of the
 * PublisherPager template schema, and that node's json and type attributes choose the key name and
 * the quoting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Garnevo.Publication.Tools.PropertiesConverter
{
    public static class PagePropertiesConverter
    {
        public static void GetJsonPath(string flashPagePropertyPath, string propertyValue, out string jsonPropertyPath, out string resultValue)
        {
            jsonPropertyPath = null;
            resultValue = null;
            List<string> propertyPath = flashPagePropertyPath.Split('.').ToList();
            string propertyName = propertyPath.Last();
            // pageIndex takes the first segment that parses as an int, for example "pages.3.title"
            // gives 3 and the name "title". int.TryParse resets it to 0 on each failure, so a path
            // with no numeric segment gives page 0.
            int pageIndex = 0;
            foreach (string element in propertyPath)
            {
                if (int.TryParse(element, out pageIndex)) break;
            }

            XmlNode templateSchema = Templates.GetTemplateSchema(TemplateType.PublisherPager);
            XmlElement defaultPage = templateSchema["bookProperties"]["pages"]["defaultValue"];
            XmlNode propertyNode = defaultPage.SelectSingleNode(propertyName);
            // A property the template does not define leaves both outputs null.
            if (propertyNode == null) return;
            XmlAttribute jsonAttribute = propertyNode.Attributes["json"];
            jsonPropertyPath = string.Format("pages.{0}.{1}", pageIndex, jsonAttribute != null ? jsonAttribute.Value : propertyName);
            string type = propertyNode.Attributes["type"] != null ? propertyNode.Attributes["type"].Value : null;
            // Ints and bools pass through bare; every other type is wrapped in single quotes, so
            // "abc" becomes 'abc'. Backslashes and quotes inside the value are escaped with a backslash.
            if (type == "int" || type == "bool")
                resultValue = propertyValue;
            else
                resultValue = String.Format("'{0}'", (propertyValue ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'"));
        }

    }
}
