using System;
using System.IO;
using ResponseEvents;

namespace Abstractions2
{
    /// <summary>
    /// Resolves the paths of the open project's publication to their addresses in the folder it was
    /// published to (the preview's output folder); the publication is read from there, offline. No
    /// server answers, so CustomHandler is never raised.
    /// </summary>
    internal class PublicationUriResolver : IUriResolver
    {
        public event EventHandler<ResponseEventArgs> CustomHandler;

        public PublicationStartLocationMode ReadCurrentLocationMode()
        {
            return PublicationStartLocationMode.OFFLINE;
        }

        public Uri UrlByPath(Type requester, string path)
        {
            return new Uri(Path.Combine(PublicationPreview.ApplicationSessionContext.Instance.ProjectSessionContext.OutputFolderPath, path));
        }
    }
}
