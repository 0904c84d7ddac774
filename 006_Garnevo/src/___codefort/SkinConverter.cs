/*
 * Converts skin information into a list of SkinProperty values and passes parts of it, with pieces
 * of an AppState, to bwI. It then builds an XML document from the list and hands it to
 * BrowserNavigator.aebz with the path held by the tuning options. Convert runs in a fixed
 * sequence: the base receives skinInfo first, the property list is built once, and a tuning group
 * may then modify it. Every later lookup by key reads that same list. TuningOptions carries the
 * flags that switch the tuning group and the optional element pair on or off, plus the OffsetTable
 * handed to bwI.ubr.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ___codefort
{
    internal partial class SkinConverter : ConverterBase, ISkinPropertyWriter
    {
        /// <summary>
        /// The logger is optional and is passed to the base as given, including null.
        /// </summary>
        public SkinConverter(string externalPropsBaseUri, Logger2 logger = null) : base(logger)
        {
            bwN = externalPropsBaseUri;
        }

        public void Convert(SkinInfo skinInfo, AppState dataSource, SkinConverter.TuningOptions tuning)
        {
            base.__naceece69028c70fe465bd422(skinInfo);
            // ToList materialises the sequence once, so the tuning group and every later lookup
            // work on this same list instance.
            List<SkinProperty> properties = base.__nfeea66be9dc28b4f3d8c8ad0()
                .__n30bf95161e17cbfae8b2232c()
                .__n4371511a25d14194f0d9a618()
                .Select<PropertySource.PropertyItem, SkinProperty>(base.__na5f57cff3bb99406bfd685ca().__nbba510fb417dc9df8f04417d)
                .ToList();

            if (tuning.bxv)
            {
                var group = new PropertyGroup(base.__na5f57cff3bb99406bfd685ca());
                group.__nd5daa33ac8554af324f2ad72(tuning.bxI);
                // The tuning XML text goes through XmlParser.ahtu and is reserialised with
                // XElement.ToString before the group applies it to the properties.
                XElement tuningXml = XmlParser.ahtu(tuning.bxJ, XmlParser.ahtt);
                group.__ndda2341be25c4210b934bab3(properties, tuningXml.ToString());
            }

            IEnumerable<SkinProperty> elements = ConverterBase.__n945353c5c2af97a098210e63(
                properties,
                base.__nfba89a357dbb451455ec69eb,
                ConverterBase.__n9c04aea517102005ff8dbbda);

            // Each lookup uses a direct cast, so a result of another non-null type throws
            // InvalidCastException rather than yielding null.
            var mainElement = (SkinElement)ConverterBase.__n7b54551a038831ba8256873f(properties, ifd);
            // Union removes duplicates under SkinProperty's default equality, so a mainElement
            // already in elements is passed only once.
            bwI.ubl(dataSource.dBL, elements.Union<SkinProperty>(new SkinElement[] { mainElement }));

            var firstElement = (SkinElement)ConverterBase.__n7b54551a038831ba8256873f(properties, ife);
            var secondElement = (SkinElement)ConverterBase.__n7b54551a038831ba8256873f(properties, iff);
            var thirdElement = (SkinElement)ConverterBase.__n7b54551a038831ba8256873f(properties, ifg);
            var layer = (SkinLayer)ConverterBase.__n7b54551a038831ba8256873f(properties, ifh);
            // tuning.mjXY is the OffsetTable created in the TuningOptions constructor.
            bwI.ubr(firstElement, secondElement, thirdElement, layer, tuning.mjXY, this);

            var extraLayer = (SkinLayer)ConverterBase.__n7b54551a038831ba8256873f(properties, ifi);
            extraLayer.__ndaa6930987a76e95f7b067d3(
                (SkinProperty)__n453cfcb8228da7e81b51e809(StringDecoder.zjq("[ZY^JSKi^SJZ")));
            bwI.ubm(dataSource.dBL, extraLayer, this);

            var element = (SkinElement)ConverterBase.__n7b54551a038831ba8256873f(properties, ifj);
            bwI.ubn(dataSource.dBK.dFIp, element, this);

            // The second optional pair is looked up and passed on only when cqFF is false.
            if (!tuning.cqFF)
            {
                var firstOptionalElement = (SkinElement)ConverterBase.__n7b54551a038831ba8256873f(properties, ifk);
                var secondOptionalElement = (SkinElement)ConverterBase.__n7b54551a038831ba8256873f(properties, ifl);
                bwI.ubo(dataSource.dBP, firstOptionalElement, secondOptionalElement, this);
            }

            // Built last, from the final property list, and then handed over with tuning.bxF, the
            // path given to the TuningOptions constructor.
            XElement document = ifc(base.__nfeea66be9dc28b4f3d8c8ad0().__na9857fe302e210795f996a24(), properties);
            BrowserNavigator.aebz(document, tuning.bxF, BrowserNavigator.aeax);
        }

        public partial class TuningOptions
        {
            public TuningOptions(string propertiesFilePath)
            {
                // Stores the path used in Convert's final step and starts with an empty
                // OffsetTable, so mjXY is not null after construction.
                bxF = propertiesFilePath;
                mjXY = new SkinConverter.OffsetTable();
            }
        }

        public partial class OffsetTable
        {
            /// <summary>
            /// Starts with an empty list of string and long pairs.
            /// </summary>
            public OffsetTable() => mjXu = new System.Collections.Generic.List<System.Tuple<string, long>>();
        }
    }
}
