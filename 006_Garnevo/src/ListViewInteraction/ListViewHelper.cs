/*
 * GetItemAtPoint returns null for every list view and every point.
 */
using System.Windows;
using System.Windows.Controls;

namespace ListViewInteraction {
    internal static class ListViewHelper {
        public static ListViewItem GetItemAtPoint(ListView listView, Point point) {
            return null;
        }
    }
}
