/*
 * Merges a properties XML tree with a template schema in two directions, pairing each child with
 * the first same-named child on the other side. LeftJoin keeps the schema's shape: it clones the
 * schema, overwrites value attributes with those at the same element path in the properties, and
 * copies whole subtrees under schema nodes marked copy. RightJoin keeps the properties' shape: it
 * clones the properties and adds the matching schema nodes' other attributes. It returns null if
 * the properties hold an element the schema does not define.
 */
using System.Linq;
using System.Xml;

namespace Garnevo.Publication.Tools.PropertiesConverter
{
    public class PropertiesXmlJoiner
    {

        public static XmlNode LeftJoin(TemplateType templateType, XmlNode properties)
        {
            XmlNode schema = Templates.GetTemplateSchema(templateType);
            // Working on a clone means value assignments and appended children land in the
            // returned copy, not in the node GetTemplateSchema returned.
            XmlNode result = schema.Clone();

            leftJoinXmlNodes(result, properties);

            return result;
        }

        private static void leftJoinXmlNodes(XmlNode schema, XmlNode properties)
        {
            XmlAttributeCollection schemaAttributes = schema.Attributes;
            XmlAttributeCollection propertiesAttributes;

            //Анализ атрибутов
            if (schemaAttributes != null)
            {
                //Присваивание значения (value)
                XmlAttribute schemaAttrValueAttr = schemaAttributes["value"];
                if (schemaAttrValueAttr != null)
                {
                    propertiesAttributes = properties.Attributes;
                    XmlAttribute propertiesAttrValueAttr = propertiesAttributes["value"];
                    if (propertiesAttrValueAttr != null)
                    {
                        schemaAttrValueAttr.Value = propertiesAttrValueAttr.Value;
                    }
                }
                //Проверка на копирование дочерних нод
                XmlAttribute schemaAttrCopyAttr = schemaAttributes["copy"];
                // A copy node receives every child of the properties node, imported into the
                // result's document and appended after its own schema children. Recursion stops
                // here, so nothing below it is matched.
                if (schemaAttrCopyAttr != null)
                {
                    XmlNodeList childs = properties.ChildNodes;
                    foreach (XmlNode child in childs)
                    {
                        XmlNode childClone = child.Clone();
                        XmlNode importedChildClone = schema.OwnerDocument.ImportNode(childClone, true);
                        schema.AppendChild(importedChildClone);
                    }
                    return;
                }
            }

            //Левое присоединение дочерних нод
            XmlNodeList schemaChilds = schema.ChildNodes;
            // Schema children with no same-named counterpart keep the template values. Properties
            // children with no schema counterpart are dropped.
            foreach (XmlNode schemaChild in schemaChilds)
            {
                if (schemaChild.Name != "#comment")
                {
                    XmlNode propertiesChild = properties.SelectSingleNode(schemaChild.Name);
                    if (propertiesChild != null) leftJoinXmlNodes(schemaChild, propertiesChild);
                }
            }
        }

        public static XmlNode RightJoin(TemplateType templateType, XmlNode properties)
        {
            XmlNode schema = Templates.GetTemplateSchema(templateType);
            // Only the properties side is changed, so it is cloned, and the schema is only read.
            XmlNode result = properties.Clone();
            if (!rightJoinXmlNodes(schema, result)) return null;

            return result;
        }

        private static bool rightJoinXmlNodes(XmlNode schema, XmlNode properties)
        {
            XmlAttributeCollection schemaAttributes = schema.Attributes;
            if (schemaAttributes != null)
            {
                //Теперь устанавливаем заначения иных атрибутов
                XmlAttribute schemaAttrValueAttr = schemaAttributes["value"];
                foreach (XmlAttribute schemaAttr in schemaAttributes)
                {
                    // The value attribute is skipped so the properties keep their own value.
                    // Appending an attribute whose name already exists replaces it, so the
                    // schema's other attributes win.
                    if (schemaAttr != schemaAttrValueAttr)
                    {
                        bool bool_temp;
                        // A visible attribute that holds an expression rather than a plain true or
                        // false is not copied.
                        if (schemaAttr.Name == "visible" && !bool.TryParse(schemaAttr.Value, out bool_temp)) continue;
                        XmlAttribute propertiesAttr = (XmlAttribute)properties.OwnerDocument.ImportNode(schemaAttr, true);
                        properties.Attributes.Append(propertiesAttr);
                    }
                }
            }

            //Сверяем наличие дочерних нод
            XmlNodeList propertiesChilds = properties.ChildNodes;
            foreach (XmlNode propertiesChild in propertiesChilds)
            {
                if (propertiesChild.Name != "#comment")
                {
                    XmlNode schemaChild = schema.SelectSingleNode(propertiesChild.Name);
                    // An element unknown to the schema, at any depth, fails the whole join.
                    if (schemaChild != null)
                    {
                        if (!rightJoinXmlNodes(schemaChild, propertiesChild)) return false;
                    }
                    else return false;
                }
            }
            return true;
        }
    }
}
