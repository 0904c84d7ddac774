using System;
using System.Diagnostics;

namespace Garnevo.Publisher2.UITools
{
    /// <summary>
    /// A section of the online user guide.
    /// </summary>
    internal enum HelpTopic
    {
        Generic
    }

    internal static class HelpTopicConverter
    {
        /// <summary>
        /// The part of the user guide's link that names the topic's section.
        /// </summary>
        public static string ToLinkSection(HelpTopic topic)
        {
            return topic.ToString().ToLowerInvariant();
        }
    }

    /// <summary>
    /// Opens a link outside the program, in the user's browser.
    /// </summary>
    internal class LinkOpener
    {
        private readonly string url;

        public LinkOpener(string url)
        {
            this.url = url;
        }

        public Service CreateService()
        {
            return new Service(url);
        }

        internal class Service
        {
            private readonly string url;

            public Service(string url)
            {
                this.url = url;
            }

            public void Navigate()
            {
                Process.Start(url);
            }
        }
    }

    internal static class WebBrowserHelper
    {
        /// <summary>
        /// Gives back the arrow cursor once a page is shown (a browser leaves the wait cursor).
        /// </summary>
        public static void SetDefaultCursor(System.Windows.Forms.WebBrowser browser)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
    }
}
