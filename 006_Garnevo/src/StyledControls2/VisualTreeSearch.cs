using System.Windows;
using System.Windows.Media;

namespace StyledControls2
{
    internal static class VisualTreeSearch
    {
        /// <summary>
        /// The first element below parent in the visual tree that has the name and type; null when
        /// there is none.
        /// </summary>
        public static T TryFindChild<T>(this DependencyObject parent, string name) where T : FrameworkElement
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                var element = child as T;
                if (element != null && element.Name == name)
                    return element;
                T found = TryFindChild<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
