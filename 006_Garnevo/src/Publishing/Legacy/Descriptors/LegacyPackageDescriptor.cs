/*
 * Configures an image element processor with a fixed version, a key text, and a parser that turns
 * an XML element plus job into a user account.
 */
namespace Publishing.Legacy.Descriptors
{
    using System;
    using System.Xml.Linq;

    using Accounts2;
    using ExportContexts;
    using ImageProcessing2;

    internal class LegacyPackageDescriptor : ImageElementProcessorBase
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
            return "Mobile Publication Processing Task";
        }

        /// <summary>
        /// Numbering starts at one, so the enum's default value of zero matches no named member.
        /// </summary>
        private enum ProjectType
        {
            Magazine = 1,
            Book = 2,
            Document = 3,
            PhotoAlbum = 4
        };
    }
}
