/*
 * Fills in an image element processor with a fixed version, a key text, and a parser that turns an
 * XML element and job into a user account.
 */
namespace Publishing.Editor.Descriptors
{
    using System;
    using System.Xml.Linq;

    using Accounts2;
    using ExportContexts;
    using ImageProcessing2;

    internal class EditorDescriptor : ImageElementProcessorBase
    {
        public override Version CurrentVersion
        {
            get { return new Version("1.15.0.15"); }
        }

        protected override UserAccount ParseBook(XElement a, IExtendedJob b)
        {
            return new UserAccount(a, b);
        }

        protected override string Key()
        {
            // The key is the only value that differs from the sibling descriptors. Their version
            // and parser are the same.
            return "Derivative Html Files Render Task";
        }
    }
}
