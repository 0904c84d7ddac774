/*
 * Hosts one framework element as an adorner and shifts it horizontally so that its center sits at
 * an anchor offset along the adorned element. The two dependency properties feed
 * UpdateTranslation, which sets the X of one shared translation. Measure, arrange and
 * RecalculateHandles all refresh that translation, and GetDesiredTransform appends it after the
 * layer's own transform. The child is registered as the only visual child and is arranged at the
 * adorner's origin before the shift applies.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AdornerLayers
{
    class ContainerAdorner : Adorner
    {
        /// <summary>
        /// AffectsArrange makes a change rerun ArrangeOverride, which recomputes the translation.
        /// </summary>
        public static readonly DependencyProperty AnchorOffsetProperty =
            DependencyProperty.Register("AnchorOffset", typeof(double), typeof(ContainerAdorner),
                new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsArrange));

        public static readonly DependencyProperty HandleSizeProperty =
            DependencyProperty.Register("HandleSize", typeof(double), typeof(ContainerAdorner),
                new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// The same instance is returned inside every desired transform, so changing its X moves
        /// the child without building a new transform.
        /// </summary>
        private readonly TranslateTransform translation = new TranslateTransform();
        private readonly FrameworkElement child;

        public ContainerAdorner(UIElement adornedElement, FrameworkElement child)
            : base(adornedElement)
        {
            this.child = child;
            this.AddVisualChild(child);
        }

        public double AnchorOffset
        {
            get { return (double)GetValue(AnchorOffsetProperty); }
            set { SetValue(AnchorOffsetProperty, value); }
        }


        public double HandleSize
        {
            get { return (double)GetValue(HandleSizeProperty); }
            set { SetValue(HandleSizeProperty, value); }
        }

        private void UpdateTranslation()
        {
            // Centers the handle on the anchor: an AnchorOffset of 100 with a HandleSize of 10
            // gives an X of 95.
            this.translation.X = this.AnchorOffset - this.HandleSize / 2;
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            result.Children.Add(transform);
            result.Children.Add(this.translation);
            return result;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            this.UpdateTranslation();

            var result = base.MeasureOverride(constraint);

            return result;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            this.UpdateTranslation();

            var result = base.ArrangeOverride(finalSize);

            // The child is placed at the origin with its last desired size; the horizontal shift
            // comes from the desired transform, not from this rectangle.
            this.child.Arrange(new Rect(this.child.DesiredSize));

            return result;
        }

        protected override Visual GetVisualChild(int index)
        {
            return this.child;
        }

        public void RecalculateHandles()
        {
            this.UpdateTranslation();
            this.InvalidateMeasure();
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }
    }
}
