/*
 * Picks a display template for each settings item by the type argument of its
 * PublisherConfigProperty (int, bool or string), so one list can show mixed settings. Any other
 * item gets null, which leaves WPF's default presentation.
 */
using System.Windows;
using System.Windows.Controls;

namespace PublisherTuner.ViewModel
{
    class PropertyTypeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BoolTemplate { get; set; }
        public DataTemplate IntTemplate { get; set; }
        public DataTemplate StringTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The order of the checks is unimportant, since an item matches at most one closed
            // generic type.
            if (item as PublisherConfigProperty<int> != null)
                return IntTemplate;
            if (item as PublisherConfigProperty<bool> != null)
                return BoolTemplate;
            if (item as PublisherConfigProperty<string> != null)
                return StringTemplate;

            return null;
        }
    }
}
