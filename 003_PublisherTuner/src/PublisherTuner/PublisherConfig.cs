/*
 * Loads an XML config file when constructed and wraps selected settings as property objects, each
 * tied to the first value element under the first setting element with a matching name attribute.
 * The culture switches go into a typed bool list. The remaining settings go into an object list,
 * because they mix bool, int and string. A setting or value element absent from the file leaves a
 * null entry in its list. SavePublisherConfig writes the whole in-memory document, which the
 * wrappers reference through their value elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Xml.Linq;
using PublisherTuner.Converters;

namespace PublisherTuner
{
    internal class PublisherConfig
    {
        private const string XmlConfiguration = "configuration"; 
        private const string XmlSettingElement = "setting";
        private const string XmlValueElement = "value";
        private const string XmlNameAttribute = "name";

        private readonly string m_PublisherConfigPath;
        private readonly XDocument m_PublisherConfigXml;

        public PublisherConfig(string publisherConfigPath)
        {
            m_PublisherConfigPath = publisherConfigPath;
            // XDocument.Load throws if the file is missing or is not well-formed XML, so
            // construction fails before any list is built.
            m_PublisherConfigXml = XDocument.Load(m_PublisherConfigPath);
            loadUICultureSettings();
            loadPublisherSettings();
        }

        /// <summary>
        /// Element looks only at the document root, so this is null when the root is not named
        /// configuration.
        /// </summary>
        private XElement ConfigurationElement { get { return m_PublisherConfigXml == null ? null : m_PublisherConfigXml.Element(XmlConfiguration); } }
        public List<PublisherConfigProperty<bool>> UICultureSettings { get; set; }
        public List<object> PublisherSettings { get; set; }

        /// <summary>
        /// With no argument, the file is written back to the path it was loaded from. Given another
        /// path, a copy is saved there and the stored path is left unchanged.
        /// </summary>
        public void SavePublisherConfig(string publisherConfigPath = null)
        {
            m_PublisherConfigXml.Save(publisherConfigPath ?? m_PublisherConfigPath);
        }

        private PublisherConfigProperty<T> loadProperty<T>(string xmlName, string propertyName, IValueConverter valueConverter = null)
        {
            return loadProperty<T>(xmlName, propertyName, ConfigurationElement, valueConverter);
        }

        /// <summary>
        /// Descendants searches at any depth in document order, so when a name appears twice the
        /// first setting wins. For &lt;setting
        /// name="UseWebServer"&gt;&lt;value&gt;True&lt;/value&gt;&lt;/setting&gt;, the wrapper is
        /// built on that value element. The method returns null when either element is missing.
        /// </summary>
        private PublisherConfigProperty<T> loadProperty<T>(string xmlName, string propertyName, XElement configurationElement, IValueConverter valueConverter = null)
        {
            var parentElement = configurationElement.Descendants(XmlSettingElement).FirstOrDefault(descendant =>
            {
                var nameAttribute = descendant.Attribute(XmlNameAttribute);
                return nameAttribute != null && nameAttribute.Value == xmlName;
            });
            if (parentElement == null) return null;

            var xmlTarget = parentElement.Descendants(XmlValueElement).FirstOrDefault();
            if (xmlTarget == null) return null;

            return new PublisherConfigProperty<T>(xmlName, propertyName, xmlTarget, valueConverter);
        }

        private void loadUICultureSettings()
        {
            // Passes ConfigurationElement explicitly, which is what the shorter overload does as
            // well.
            UICultureSettings = new List<PublisherConfigProperty<bool>>
            {
                loadProperty<bool>("EnableKorean", "Enable Korean", ConfigurationElement),
            };
        }

        private void loadPublisherSettings()
        {
            // The type argument fixes each wrapper's value type. LogVerbosityLevel goes through
            // IntToBoolConverter, so a numeric level appears as a bool. The EnableStatsService
            // entry is the one App looks up by XmlName.
            PublisherSettings = new List<object>
            {
                loadProperty<bool>("ShowHiddenProperties", "Show Hidden Properties"),
                loadProperty<bool>("EnableStatsService", "Enable Collecting Statistics"),
                loadProperty<bool>("IsParallelImportEnabled", "Import: Multicore Processing Enabled"),
                loadProperty<int>("Pdf2SwfConverterTimeout", "Import: PDF to SWF Converter Timeout"),
                loadProperty<bool>("Pdf2SwfConverterFlatten", "Import: PDF to SWF Converter Flatten"),
                loadProperty<int>("PreviewRasterizerTimeOut", "Import: Preview Page Timeout"),
                loadProperty<bool>("ImportPDF_IgnoreTransparentText", "Import: Supress Transparent Text Extraction"),
                loadProperty<string>("ImportPDF_DefaultSubstitutionFont", "Import: Default Substitution Font"),
                loadProperty<int>("ImportPDF_RenderingComplexityLimit", "Import: Rendering Complexity Limit"),
                loadProperty<int>("LicenseServerTimeout", "License Server Timeout"),
                loadProperty<int>("Publ_UploaderTimeout", "Publ.com Upload Timeout"),
                loadProperty<bool>("Ftp_UseLegacyDirectoryListing", "Use FTP Legacy Directory Listing"),
                loadProperty<bool>("LogVerbosityLevel", "Detailed Logging", new IntToBoolConverter()),
                loadProperty<bool>("EnableExtendedSkinEditor", "Enable Extended Skin Editor"),
                loadProperty<bool>("UsePublicationsCache", "Use Publications Cache"),
                loadProperty<bool>("UseWebServer", "Use Embedded Web Server for publication preview"),
            };
        }
    }
}
