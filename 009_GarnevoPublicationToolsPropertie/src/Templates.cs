/*
 * Loads one of four XML templates embedded in the running assembly, chosen by a TemplateType
 * value, and returns the document's last top-level node. GetTemplateSchema maps the enum to a
 * resource name fragment, getResourceStream finds a manifest resource whose full name contains
 * that fragment, and the stream is parsed into a fresh XmlDocument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Garnevo.Publication.Tools.PropertiesConverter
{
    internal static class Templates
    {
        public static XmlNode GetTemplateSchema(TemplateType type)
        {
            var schema = new XmlDocument();

            Stream stream;
            switch (type)
            {
                case TemplateType.OnlineConverterPager:
                    stream = getResourceStream("OnlineConverter.pager.xml");
                    break;
                case TemplateType.OnlineConverterWorkspace:
                    stream = getResourceStream("OnlineConverter.workspace.xml");
                    break;
                case TemplateType.PublisherPager:
                    stream = getResourceStream("Publisher.pager.xml");
                    break;
                case TemplateType.PublisherWorkspace:
                    stream = getResourceStream("Publisher.workspace.xml");
                    break;
                default:
                    // Reached by values outside the four named members, such as an integer cast to
                    // TemplateType.
                    throw new ArgumentOutOfRangeException("type", type, null);
            }


            schema.Load(stream);

            // With a leading XML declaration and nothing after the root element, the last child is
            // the root element rather than the declaration.
            return schema.LastChild;
        }

        private static Stream getResourceStream(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resources = new List<string>(assembly.GetManifestResourceNames());

            // Matching is by substring, so the first name in manifest order that contains the
            // fragment wins; "Publisher.pager.xml" would also match a resource named
            // "X.OtherPublisher.pager.xml".
            var resource = resources.FirstOrDefault(r => r.Contains(resourceName));

            if (resource == null)
            {
                throw new FileNotFoundException("Resource not found");
            }

            return assembly.GetManifestResourceStream(resource);
        }
    }

    public enum TemplateType
    {
        OnlineConverterPager,
        OnlineConverterWorkspace,
        PublisherPager,
        PublisherWorkspace
    }
}
