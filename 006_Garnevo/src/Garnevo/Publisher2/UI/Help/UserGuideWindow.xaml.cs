/*
 * Dialog that hosts a WebKit browser inside a Windows Forms host and shows the localized user
 * guide at a help topic's section. Navigation to the guide link itself stays in the embedded
 * browser. Any other link is cancelled there and opened through LinkOpener instead. After a page
 * loads, the host is made visible and the cursor is reset, and a failure to start navigation shows
 * a message and closes the window.
 */
using System;
using System.Windows;
using Garnevo.Publisher2.UITools;
using MessageBoxes = Garnevo.Publisher2.UITools.MessageBoxes;

namespace Garnevo.Publisher2.UI.Help
{
    public partial class UserGuideWindow : ButtonDialogs.ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        private WebKit.WebKitBrowser webBrowser;
        private HelpTopic helpTopic;

        /// <summary>
        /// Shows the user guide at the topic's section: the browser is made and hosted here, and
        /// goes to the guide's link once the window is loaded.
        /// </summary>
        internal UserGuideWindow(HelpTopic helpTopic)
        {
            this.InitializeComponent();
            this.helpTopic = helpTopic;
            this.webBrowser = new WebKit.WebKitBrowser();
            this.webBrowser.Navigating += WebBrowser_Navigating;
            this.webBrowser.Navigated += WebBrowser_Navigated;
            this.wfWebBrowserHierarchy.Child = this.webBrowser;
            this.Loaded += (sender, e) => Navigate();
        }

        private void WebBrowser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            string url = e.Url.ToString();
            // Only the guide's exact link, or a URL containing the link followed by the given
            // escape character, is let through; every other URL goes to the code below.
            if (url == Translations.UI.Help.UserGuideWindow.Link ||
                url.Contains(Translations.UI.Help.UserGuideWindow.Link + "\u001C"))
            {
                return;
            }

            // pressing a link should always open a new window, not use the current one
            var urlService = new LinkOpener(url).CreateService();
            urlService.Navigate();
            // Cancelling and stopping keep the embedded page where it is while the link opens
            // elsewhere.
            e.Cancel = true;
            this.webBrowser.Stop();
        }

        private void WebBrowser_Navigated(object sender, System.Windows.Forms.WebBrowserNavigatedEventArgs e)
        {
            this.wfWebBrowserHierarchy.Visibility = System.Windows.Visibility.Visible;
            WebBrowserHelper.SetDefaultCursor(this.webBrowser);
        }

        public void Navigate()
        {
            // While the browser is still loading, a call does nothing, so repeated calls cannot
            // stack navigations.
            if (this.webBrowser.IsBusy) return;

            // The section is appended straight onto the guide link with no separator; the Generic
            // topic uses the fixed text "generic", and every other topic goes through
            // HelpTopicConverter.
            string helpLinkSection = helpTopic == HelpTopic.Generic
                ? "generic"
                : HelpTopicConverter.ToLinkSection(helpTopic);

            try
            {
                this.webBrowser.Navigate(Translations.UI.Help.UserGuideWindow.Link + helpLinkSection);
            }
            catch
            {
                // Any exception from Navigate leads here; the exception itself is not examined.
                MessageBoxes.Message.Show(Translations.UI.Help.UserGuideWindow.UserGuideUnavailable, null);
                this.Close();
            }
        }
    }
}
