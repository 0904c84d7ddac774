using System.Windows;
using System.Windows.Controls;

namespace PanelLayouts
{
    public partial class OrientedStackPanel : StackPanel
    {
        public OrientedStackPanel() {

        }

        /// <summary>
        /// Vertical height is rebuilt from the base measure's height plus spacing.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            var measure = base.MeasureOverride(availableSize);

            if (this.Orientation == Orientation.Vertical)
            {
                // With 3 children and Spacing 4 this gives the measured height + 12; with none it gives
                // the measured height + 5.2.
                measure.Height = this.Children.Count > 0
                          ? measure.Height + this.Children.Count * this.Spacing
                          : measure.Height + 1.3* this.Spacing;
            }

            return measure;
        }
    }
}
