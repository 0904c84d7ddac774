/*
 * Declares an attached dependency property, "BindableDocument", that holds a FlowDocument and is
 * owned by RichTextBoxHelper. The static constructor registers it with a change callback, and
 * static get/set accessors sit alongside it.
 */
namespace Garnevo.Publisher2.UI.Helpers {
    internal static class RichTextBoxHelper {
        public static System.Windows.Documents.FlowDocument GetBindableDocument(System.Windows.DependencyObject obj) {
            return default;
        }
        public static void SetBindableDocument(System.Windows.DependencyObject obj, System.Windows.Documents.FlowDocument value) {
        }
        private static void onBindableDocumentChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
        }
        static RichTextBoxHelper() {
            // RegisterAttached records the name, value type and owner, and WPF calls
            // onBindableDocumentChanged with the old and new values whenever the property's
            // effective value on an element changes.
            BindableDocumentProperty = System.Windows.DependencyProperty.RegisterAttached("BindableDocument", typeof(System.Windows.Documents.FlowDocument), typeof(RichTextBoxHelper), new System.Windows.PropertyMetadata(new System.Windows.PropertyChangedCallback(onBindableDocumentChanged)));
        }
        /// <summary>
        /// Assigned once in the static constructor, which runs before any static member of the
        /// class is first used.
        /// </summary>
        public static readonly System.Windows.DependencyProperty BindableDocumentProperty;
    }
}
