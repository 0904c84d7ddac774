/*
 * A templated ContentControl that keeps references to the PART_page grid and the PART_content
 * presenter once its template is applied. It exposes a Display flag and an AnimationProgress value
 * as dependency properties, and leaves measuring to the base control.
 */
#region Using

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

#endregion

namespace Garnevo.Publisher2.UI.CustomControls.Publ
{
    public class TopFloatPanel : ContentControl
    {
        private Grid _modalGrid;

        private ContentPresenter _mdlContentPresenter;

        /// <summary>
        /// Defaults to false; DisplayChanged is called on each change of the value, and its body is
        /// empty.
        /// </summary>
        public static readonly DependencyProperty DisplayProperty = DependencyProperty.Register("Display", typeof(bool), typeof(TopFloatPanel), new PropertyMetadata(false, DisplayChanged));

        /// <summary>
        /// Defaults to 1; AffectsMeasure starts a new measure pass on each change, and the coercion
        /// callback passes values through unchanged.
        /// </summary>
        public static readonly DependencyProperty AnimationProgressProperty = DependencyProperty.Register("AnimationProgress", typeof(double), typeof(TopFloatPanel), new FrameworkPropertyMetadata(1D, FrameworkPropertyMetadataOptions.AffectsMeasure, null, (d, o) => o));

        private bool _changeState = false;

        static TopFloatPanel()
        {
            // Makes the type itself the default style key, so the theme style keyed to
            // TopFloatPanel supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TopFloatPanel), new FrameworkPropertyMetadata(typeof(TopFloatPanel)));
        }

        public override void OnApplyTemplate()
        {
            // The as casts give null when a part is missing or has another type, so both fields
            // may be null.
            _modalGrid = GetTemplateChild("PART_page") as Grid;
            _mdlContentPresenter = GetTemplateChild("PART_content") as ContentPresenter;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            return base.MeasureOverride(constraint);
        }

        public bool Display
        {
            get { return (bool)GetValue(DisplayProperty); }
            set { SetValue(DisplayProperty, value); }
        }

        private static void DisplayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public double AnimationProgress
        {
            get { return (double)GetValue(AnimationProgressProperty); }
            set { this.SetValue(AnimationProgressProperty, value); }
        }
    }
}
