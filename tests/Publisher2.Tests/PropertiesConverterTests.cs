using System.Xml;
using Garnevo.Publication.Tools.PropertiesConverter;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Publisher2.Tests
{
    public class PropertiesConverterTests
    {
        private static XmlDocument Xml(string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        // A publication's properties: two pages, the first wide and with its own zoom format, and a
        // node the pager schema does not know.
        private const string Book =
            "<Properties><bookProperties><title value='Spring' /><unknown value='x' />" +
            "<pages><defaultValue><wide value='false' /></defaultValue><elements>" +
            "<page><id value='a' /><wide value='true' /><imgFormat value='png' /></page>" +
            "<page><id value='b' /><imgFormat value='jpg' /></page>" +
            "</elements></pages></bookProperties></Properties>";

        [Fact]
        public void JoinedWithThePagerSchemaPropertiesBecomeJson()
        {
            var joined = PropertiesXmlJoiner.LeftJoin(TemplateType.PublisherPager, Xml(Book).DocumentElement);

            var json = new PropertiesXmlToJsonConverter(joined).GetJson();

            // Only what differs from the page defaults is written; the wide page a takes two slots.
            Assert.Equal(
                "{\"title\":\"Spring\",\"page\":{\"defaults\":{\"wide\":false,\"zoomFormat\":\"jpg\"}," +
                "\"a\":{\"id\":\"a\",\"wide\":true,\"zoomFormat\":\"png\"},\"b\":{\"id\":\"b\"}," +
                "\"structure\":[\"a\",null,\"b\"]}}", json);
        }

        [Fact]
        public void LeftJoinKeepsOnlySchemaNodesAndRightJoinRefusesUnknownOnes()
        {
            var left = PropertiesXmlJoiner.LeftJoin(TemplateType.PublisherPager, Xml(Book).DocumentElement);
            Assert.Null(left.SelectSingleNode("bookProperties/unknown"));
            Assert.Equal("Spring", left.SelectSingleNode("bookProperties/title/@value").Value);
            Assert.Equal(2, left.SelectNodes("bookProperties/pages/elements/page").Count);

            Assert.Null(PropertiesXmlJoiner.RightJoin(TemplateType.PublisherPager, Xml(Book).DocumentElement));

            // Known nodes only: the properties stay and take the schema's other attributes.
            var right = PropertiesXmlJoiner.RightJoin(TemplateType.PublisherPager,
                Xml("<Properties><bookProperties><pages><defaultValue><wide value='true' /></defaultValue></pages></bookProperties></Properties>").DocumentElement);
            var wide = right.SelectSingleNode("bookProperties/pages/defaultValue/wide");
            Assert.Equal("true", wide.Attributes["value"].Value);
            Assert.Equal("bool", wide.Attributes["type"].Value);
            Assert.Equal("page", right.SelectSingleNode("bookProperties/pages/@json").Value);
        }

        [Fact]
        public void ConverterFollowsVisibilityTypesPathsAndLinks()
        {
            var xml = Xml(
                "<Properties>" +
                "<sound visible='on$$volume||true$$false'><on value='true' type='bool' /><volume value='0' type='int' /></sound>" +
                "<logo visible='url'><url value='logo.png' prefix='img/' lowercase='true' /></logo>" +
                "<size value='2.5' type='number' json='/view/scale' />" +
                "<count value='seven' type='int' />" +
                "<empty value='' />" +
                "<pages><defaultValue json='defaults'><id value='' /><wide value='false' type='bool' /><links /></defaultValue>" +
                "<elements json='/pages' copy='true' type='pages'><page><id value='p' />" +
                "<links><link><x value='1' /><y value='2' /><width value='3' /><height value='4' /><rotation value='180' />" +
                "<urls><url value='http://a' /><url value='http://b' /></urls></link></links></page></elements></pages>" +
                "</Properties>");

            var json = JObject.Parse(new PropertiesXmlToJsonConverter(xml.DocumentElement).GetJson());

            // The link's rotation in degrees becomes an angle in radians.
            var link = (JObject)json["pages"]["p"]["links"][0];
            Assert.Equal(System.Math.PI, (double)link["angle"], 6);
            link.Remove("angle");
            // sound: (true && 0) || (true && false) is false, so it is left out; an unparsable int
            // and an empty string are dropped; the link keeps only its first url.
            Assert.Equal(
                "{\"logo\":{\"url\":\"img/logo.png\"},\"view\":{\"scale\":2.5}," +
                "\"pages\":{\"defaults\":{\"wide\":false},\"p\":{\"id\":\"p\",\"links\":[{\"rect\":[3.0,4.0,1.0,2.0],\"url\":\"http://a\"}]},\"structure\":[\"p\"]}}",
                json.ToString(Newtonsoft.Json.Formatting.None));
            Assert.Contains("\"empty\":\"\"", new PropertiesXmlToJsonConverter(xml.DocumentElement, false).GetJson());
        }

        [Fact]
        public void JsonZoomFormatsAreWrittenBackIntoThePropertiesXml()
        {
            var doc = Xml("<Properties><bookProperties><pages><elements>" +
                          "<page><id value='a' /></page><page><id value='b' /></page>" +
                          "</elements></pages></bookProperties></Properties>");

            new PropertiesJsonXmlUpdater("{\"page\":{\"defaults\":{\"zoomFormat\":\"jpg\"},\"b\":{\"zoomFormat\":\"png\"}}}")
                .updateXmlDoc(doc);

            // The missing defaultValue node is made for the default format; only page b has its own.
            Assert.Equal("jpg", doc.SelectSingleNode("/Properties/bookProperties/pages/defaultValue/imgFormat/@value").Value);
            Assert.Null(doc.SelectSingleNode("//page[id/@value='a']/imgFormat"));
            Assert.Equal("png", doc.SelectSingleNode("//page[id/@value='b']/imgFormat/@value").Value);

            // JSON that is not an object changes nothing.
            new PropertiesJsonXmlUpdater("[1]").updateXmlDoc(doc);
            Assert.Single(doc.SelectNodes("//page[id/@value='b']/imgFormat"));
        }

        [Fact]
        public void PagePropertyPathsMapOntoJsonPathsAndLiterals()
        {
            string path, value;

            PagePropertiesConverter.GetJsonPath("book.pages.3.imgFormat", "png", out path, out value);
            Assert.Equal("pages.3.zoomFormat", path);
            Assert.Equal("'png'", value);

            PagePropertiesConverter.GetJsonPath("book.pages.3.imgFormat", "it's", out path, out value);
            Assert.Equal(@"'it\'s'", value);

            PagePropertiesConverter.GetJsonPath("pages.wide", "true", out path, out value);
            Assert.Equal("pages.0.wide", path);
            Assert.Equal("true", value);

            PagePropertiesConverter.GetJsonPath("pages.1.nothing", "1", out path, out value);
            Assert.Null(path);
            Assert.Null(value);
        }
    }
}
