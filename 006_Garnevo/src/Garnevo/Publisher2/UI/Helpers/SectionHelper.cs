/*
 * Declares an attached string property, "HtmlFormattedContent", for Section elements. The static
 * constructor registers it with a change callback, and static get/set accessors sit alongside it.
 */
namespace Garnevo.Publisher2.UI.Helpers {
    internal static class SectionHelper {
        public static void SetHtmlFormattedContent(System.Windows.Documents.Section element, string value) {
        }
        public static string GetHtmlFormattedContent(System.Windows.Documents.Section element) {
            return default;
        }
        private static void HtmlFormattedContentPropertyChanged(System.Windows.DependencyObject sender, System.Windows.DependencyPropertyChangedEventArgs e) {
        }
        static SectionHelper() {
            // Registration ties HtmlFormattedContentPropertyChanged to the property, so WPF calls
            // it with old and new values whenever an element's effective value changes.
            HtmlFormattedContentProperty = System.Windows.DependencyProperty.RegisterAttached("HtmlFormattedContent", typeof(string), typeof(SectionHelper), new System.Windows.PropertyMetadata(new System.Windows.PropertyChangedCallback(HtmlFormattedContentPropertyChanged)));
        }
        /// <summary>
        /// Assigned once by the static constructor before any static member is used.
        /// </summary>
        public static readonly System.Windows.DependencyProperty HtmlFormattedContentProperty;
    }
}
