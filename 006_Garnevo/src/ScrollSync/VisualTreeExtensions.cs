using System.Windows;
using System.Windows.Media;

namespace Garnevo.Publisher2.Core.Common
{
    internal static class VisualTreeExtensions
    {
        /// <summary>
        /// The first element of type T below parent in the visual tree, searched depth first; when
        /// a name is given, only an element of that name counts. Null when there is none.
        /// </summary>
        public static T FindVisualChildByType<T>(this DependencyObject parent, string name) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                var match = child as T;
                if (match != null && (name == null || (child as FrameworkElement)?.Name == name))
                    return match;
                T found = FindVisualChildByType<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
