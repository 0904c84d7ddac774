using System;
using ResponseEvents;

namespace Abstractions2
{
    /// <summary>
    /// Resolves the addresses of a publication's pages; made by an IFactory, and raises
    /// CustomHandler for the responses it gets.
    /// </summary>
    public interface IUriResolver
    {
        event EventHandler<ResponseEventArgs> CustomHandler;

        // Added for the web media player (WebMediaPlayer.ComputeNavigatedUrl).
        PublicationStartLocationMode ReadCurrentLocationMode();

        Uri UrlByPath(Type requester, string path);
    }
}
