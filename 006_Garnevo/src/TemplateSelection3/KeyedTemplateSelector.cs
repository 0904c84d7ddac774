/*
 * An abstract DataTemplateSelector that holds a settable ResourceDictionary of templates, with
 * derived classes mapping items to string keys.
 */
using System.Windows;
using System.Windows.Controls;

namespace TemplateSelection3 {
    // ReSharper disable once UnusedType.Global
    internal abstract class KeyedTemplateSelector : DataTemplateSelector {
        private ResourceDictionary templates;

        // ReSharper disable once MemberCanBePrivate.Global
        public ResourceDictionary Templates {
            get { return templates; }
            set { templates = value; }
        }

        /// <summary>
        /// This is protected abstract, so every concrete subclass must supply the item-to-key
        /// mapping.
        /// </summary>
        protected abstract string GetTemplateKey(object item);

        public sealed override DataTemplate SelectTemplate(object item, DependencyObject container) {
            return null;
        }

        protected KeyedTemplateSelector() {
        }
    }
}
