namespace DependencyObjectExtensions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// A convenience class to create methods which extend the <see cref="DependencyObject"/> functionality
    /// </summary>
    /// <!--NOTE: We shouldn't fear adding custom APIs on framework based classes-->
    /// <!--URL: http://programmers.stackexchange.com/questions/101204/methods-which-do-not-belong-in-the-domain-model-->
    internal static class DependencyTreeExtensions
    {
        #region Public Methods

        /// <summary>
        /// Returns the first child element with the given name.
        /// </summary>
        /// <param name="sender">The element whose children are searched</param>
        /// <param name="name">The name of the child</param>
        /// <param name="legacy">Whether the visual tree is searched instead of the logical tree</param>
        /// <returns>The child found, or null.</returns>
        public static DependencyObject FindChildByName(this DependencyObject sender, string name, bool legacy = false)
        {
            // Only FrameworkElement children are compared, because Name is defined there; the
            // search is depth first, so the first match in document order of the chosen tree wins.
            return sender.FindChildren<FrameworkElement>(legacy).FirstOrDefault(child => child.Name == name);
        }

        /// <summary>
        /// Returns all the control children of a given type.
        /// </summary>
        /// <typeparam name="T">The <see cref="DependencyObject"/> type</typeparam>
        /// <param name="source">The source<see cref="DependencyObject"/></param>
        /// <returns>
        /// The <see cref="IEnumerable{T}"/>.
        /// </returns>
        public static IEnumerable<T> FindChildren<T>(this DependencyObject source, bool legacy = false) where T : DependencyObject
        {
            // A null source yields an empty sequence instead of throwing.
            if (source != null)
                foreach (var child in source.GetChildren(legacy))
                {
                    if (child != null && child is T)
                    {
                        // The parent is yielded before its own descendants, giving pre-order
                        // results.
                        yield return (T)child;
                    }

                    // Recursion runs into every child, whether or not it matched T, so matches
                    // nested under non-matching elements are still found.
                    foreach (var childOfChild in FindChildren<T>(child, legacy))
                    {
                        yield return childOfChild;
                    }
                }
        }

        public static IEnumerable<DependencyObject> GetChildren(this DependencyObject parent, bool legacy = false)
        {
            // The visual tree includes template parts that the logical tree omits, such as
            // elements inside a ControlTemplate.
            if (legacy)
            {
                // enumerate all visual children
                int count = VisualTreeHelper.GetChildrenCount(parent);
                for (int i = 0; i < count; i++)
                {
                    // Visual children are only filled in once a template is applied, so before the
                    // first layout pass this branch can return nothing.
                    var child = VisualTreeHelper.GetChild(parent, i);
                    if (child != null)
                    {
                        yield return child;
                    }
                }
            }
            else
            {
                // enumerate the UI children in the logical tree
                foreach (object item in LogicalTreeHelper.GetChildren(parent))
                {
                    // The logical tree can hold plain objects such as strings or data items; only
                    // DependencyObjects are yielded and searched further.
                    var child = item as DependencyObject;
                    if (child != null)
                    {
                        yield return child;
                    }
                }
            }
        }
        #endregion
    }
}
