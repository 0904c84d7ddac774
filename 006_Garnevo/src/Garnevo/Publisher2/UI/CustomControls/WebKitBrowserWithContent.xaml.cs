/*
 * Shows an HTML string in the browser element m_Browser, which is declared in the XAML. Setting
 * Content, which can also be written as XAML element content because of the ContentProperty
 * attribute, runs contentChanged, and that navigates the browser to the new markup. Attachments
 * stores byte arrays keyed by string and has no change callback, so setting it does not change the
 * page. The download handler is attached on Loaded.
 */
using Garnevo.Publisher2.Shared.WebKit.UI;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Garnevo.Publisher2.UI.CustomControls
{
    [ContentProperty("Content")]
    public partial class WebKitBrowserWithContent : UserControl
    {
        #region attributes

        /// <summary>
        /// Defaults to an empty string, and the callback runs only when the value changes, so the
        /// default alone never navigates.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            "Content", typeof(string), typeof(WebKitBrowserWithContent),
            new PropertyMetadata(string.Empty, contentChanged));

        public static readonly DependencyProperty AttachmentsProperty = DependencyProperty.Register(
            "Attachments", typeof(Dictionary<string, byte[]>), typeof(WebKitBrowserWithContent),
            new PropertyMetadata(null));

        #endregion attributes

        public WebKitBrowserWithContent()
        {
            InitializeComponent();
            Loaded += enhancedWebBrowserLoaded;
            Unloaded += enhancedWebBrowserUnloaded;
        }

        #region events
        public Dictionary<string, byte[]> Attachments
        {
            get { return (Dictionary<string,byte[]>)GetValue(AttachmentsProperty); }
            set { SetValue(AttachmentsProperty, value); }
        }
        private void enhancedWebBrowserLoaded(object sender, RoutedEventArgs e)
        {
            m_Browser.OnBeforeDownload += onBeforeDownload;
        }

        private void enhancedWebBrowserUnloaded(object sender, RoutedEventArgs e)
        {
            // Because both handlers are removed here, a later Loaded, after the control is
            // unloaded and added again, does not subscribe to downloads again.
            Loaded -= enhancedWebBrowserLoaded;
            Unloaded -= enhancedWebBrowserUnloaded;
        }

        private static void contentChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared by all instances, so the sender is cast back to
            // reach that instance's own browser.
            var browser = sender as WebKitBrowserWithContent;
            if (browser != null)
            {
                browser.m_Browser.NavigateToString((string)e.NewValue);
            }
        }
        #endregion
        #region properties
        public string Content
        {
            get { return (string)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }


        private void onBeforeDownload(object sender, DownloadEventArgs e)
        {
        }
        #endregion

    }
}
