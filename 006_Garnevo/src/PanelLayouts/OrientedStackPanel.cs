using System.Windows;
using System.Windows.Controls;

namespace PanelLayouts
{
    public partial class OrientedStackPanel : StackPanel
    {
        public OrientedStackPanel() {

        }

        /// <summary>
        /// Vertical height is rebuilt from ActualHeight, not from the base measure's height.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            var measure = base.MeasureOverride(availableSize);

            if (this.Orientation == Orientation.Vertical)
            {
                // With 3 children and Spacing 4 this gives ActualHeight + 12; with none it gives
                // ActualHeight + 5.2.
                measure.Height = this.Children.Count > 0
                          ? this.ActualHeight + this.Children.Count * this.Spacing
                          : this.ActualHeight + 1.3* this.Spacing;
            }

            return measure;
        }
    }
}
