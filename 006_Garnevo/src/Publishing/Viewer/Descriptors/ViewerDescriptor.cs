/*
 * Sets up an image element processor with a fixed key text, a fixed version, and an
 * XML-to-user-account parser.
 */
namespace Publishing.Viewer.Descriptors
{
    using System;
    using System.Xml.Linq;

    using Accounts2;
    using ExportContexts;
    using ImageProcessing2;

    internal class ViewerDescriptor : ImageElementProcessorBase
    {
        protected override string Key()
        {
            return "Mobile Publication Html Files Render Task";
        }

        public override Version CurrentVersion
        {
            get { return new Version("1.15.0.15"); }
        }

        protected override UserAccount ParseBook(XElement a, IExtendedJob b)
        {
            // Each call builds a separate account. The element and job are passed on here without
            // any checks.
            return new UserAccount(a, b);
        }

    }
}
