using System.Windows;

namespace PanelLayouts
{
    public partial class OrientedStackPanel
    {
        /// <summary>
        /// The space added for each child when the panel is vertical; a change measures the panel
        /// again.
        /// </summary>
        public static readonly DependencyProperty SpacingProperty = DependencyProperty.Register(
            "Spacing", typeof(double), typeof(OrientedStackPanel),
            new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }
    }
}
