/*
 * Gives an image element processor its version, its key text, and a parser that builds a user
 * account from an XML element and job.
 */
namespace Publishing.Reader.Descriptors
{
    using System;
    using System.Xml.Linq;

    using Accounts2;
    using ExportContexts;
    using ImageProcessing2;

    internal class ReaderDescriptor : ImageElementProcessorBase
    {
        public override Version CurrentVersion
        {
            // A new Version instance is created on every read of this property.
            get { return new Version("1.15.0.15"); }
        }

        protected override UserAccount ParseBook(XElement a, IExtendedJob b)
        {
            return new UserAccount(a, b);
        }

        protected override string Key()
        {
            return "Full Publication Processing Task";
        }

    }
}
