/*
 * Wraps the stream of a book project file: the constructor stores it and calls ReadFbPackage, and
 * ProjectName, PublisherVersion, PublisherEdition and BookPreview each return null.
 */
using System.IO;
using Ionic.Zip;
using ProjectStorage;

namespace ExplorerIntegration.DataModel.Book
{
    public class BookProjectInfo
    {
        string _projectName;
        string _publisherVersion;
        string _publisherEdition;
        readonly ProjectMetadataStore _metadataStore;
        readonly Stream _bookProjectFileStream;
        BookPreview _bookPreview;

        public string ProjectName { get { return null; } }
        public string PublisherVersion { get { return null; } }
        public string PublisherEdition { get { return null; } }

        public BookProjectInfo(Stream bookProjectFileStream)
        {
            _metadataStore = null;
            _bookProjectFileStream = bookProjectFileStream;
            // Called after the stream field is assigned, so ReadFbPackage can read from it during
            // construction.
            ReadFbPackage();
        }

        public BookPreview BookPreview { get { return null; } }

        private void ReadFbPackage()
        {
        }
    }
}
