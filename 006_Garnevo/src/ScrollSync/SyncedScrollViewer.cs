/*
 * ScrollViewer subclass that registers two attached double properties whose change callbacks push
 * a new offset into the inner ScrollViewer of an Infragistics XamGridView. Setting the vertical or
 * horizontal value on a grid makes its callback look up the grid's ScrollViewer through
 * FindVisualChildByType and scroll it to that offset. Any other element type is ignored, and the
 * two axes share nothing beyond the static registration.
 */
using Garnevo.Publisher2.Core.Common;
namespace ScrollSync
{
    public class SyncedScrollViewer : System.Windows.Controls.ScrollViewer
    {
        public static System.Windows.DependencyProperty VerticalSyncProperty;
        public static System.Windows.DependencyProperty HorizontalSyncProperty;
        /// <summary>
        /// Runs only when the attached value actually changes: going from 0 to 120 scrolls the
        /// grid's viewer to 120, while setting 120 again does nothing. The cast to double holds
        /// because the property is registered as double.
        /// </summary>
        private static void CurrentVerticalOffsetChanged(System.Windows.DependencyObject sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var xamListView = sender as Infragistics.Controls.Grids.XamGridView;

            if (xamListView != null)
            {
                var scrollViewer = xamListView.FindVisualChildByType<System.Windows.Controls.ScrollViewer>(null);
                if (scrollViewer != null) scrollViewer.ScrollToVerticalOffset((double)e.NewValue);
            }
        }

        private static void CurrentHorizontalOffsetChanged(System.Windows.DependencyObject sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var xamListView = sender as Infragistics.Controls.Grids.XamGridView;

            if (xamListView != null)
            {
                var scrollViewer = xamListView.FindVisualChildByType<System.Windows.Controls.ScrollViewer>(null);
                if (scrollViewer != null) scrollViewer.ScrollToHorizontalOffset((double)e.NewValue);
            }
        }

        static SyncedScrollViewer()
        {
            VerticalSyncProperty = System.Windows.DependencyProperty.RegisterAttached("CurrentVerticalOffset", typeof(double), typeof(SyncedScrollViewer),
                new System.Windows.PropertyMetadata(CurrentVerticalOffsetChanged));
            HorizontalSyncProperty = System.Windows.DependencyProperty.RegisterAttached("CurrentHorizontalOffset", typeof(double), typeof(SyncedScrollViewer),
                new System.Windows.PropertyMetadata(CurrentHorizontalOffsetChanged));
        }

        public double CurrentVerticalOffset
        {
            get { return 0; } set { }  
        }
        public double CurrentHorizontalOffset
        {
            get { return 0; } set { }
        }
    }
}
