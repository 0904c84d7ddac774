using System.Collections.Generic;

namespace WebViewLoading
{
    /// <summary>
    /// Base of the loaders that put a publication's HTML media into a web view (the media
    /// player's support file).
    /// </summary>
    internal abstract class WebViewLoaderBase
    {
    }

    /// <summary>
    /// What the web media players share: the publication being shown and the helper script that
    /// freezes and unfreezes a page's media.
    /// </summary>
    internal static class ApplicationContext
    {
        private static readonly PublicationContext currentPublication = new PublicationContext();

        /// <summary>
        /// Defines MpJsHelpers.changeMediaFreezedState(freezed), which pauses every video and
        /// audio element of the page when freezed is true and plays them again when false.
        /// </summary>
        public const string FreezableHelperJS =
            "var MpJsHelpers = MpJsHelpers || { changeMediaFreezedState: function (freezed) {" +
            " var media = document.querySelectorAll('video, audio');" +
            " for (var i = 0; i < media.length; i++) { if (freezed) { media[i].pause(); } else { media[i].play(); } } } };";

        public static PublicationContext CurrentPublication
        {
            get { return currentPublication; }
        }
    }

    /// <summary>
    /// The publication the media players show.
    /// </summary>
    internal class PublicationContext
    {
        public PublicationContext()
        {
            CurrentFileNamesToForceOffline = new List<string>();
        }

        /// <summary>
        /// Names of the publication's files that are always shown from the local copy.
        /// </summary>
        public IEnumerable<string> CurrentFileNamesToForceOffline { get; set; }
    }
}

namespace Abstractions2
{
    /// <summary>
    /// Where a publication's first page is opened from.
    /// </summary>
    public enum PublicationStartLocationMode
    {
        OFFLINE,
        ONLINE
    }
}
