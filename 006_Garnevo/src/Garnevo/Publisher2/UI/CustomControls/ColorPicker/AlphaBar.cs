/*
 * A WPF control that keeps the alpha of its Color in step with an integer Value inside a
 * Minimum..Maximum range. Maximum, Minimum and Value share one change callback. That callback
 * rescales Value to 0..255 and writes it into the alpha channel of Color, keeping red, green and
 * blue. Mouse handlers capture the pointer on press, refresh Position while the left button is
 * held, and release the capture on button up. Position only changes while the canvas field is set;
 * while it is null the handlers leave Position as it is.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker
{
    /// <summary>
    /// The canvas declared here is the surface that mouse positions are measured against.
    /// </summary>
    [TemplatePart(Name = "PART_Canvas", Type = typeof(Canvas))]
    public class AlphaBar : Control
    {
        #region Private Fields
        /// <summary>
        /// Read by the mouse-move and mouse-up handlers; while it is null they skip the Position
        /// update.
        /// </summary>
        private Canvas _canvas;
        #endregion

        #region Public Properties

        /// <summary>
        /// Identifies the Position dependency property.
        /// </summary>
        public static readonly DependencyProperty PositionProperty;
        /// <summary>
        /// Gets or sets the position for the arrows in the color slider.
        /// </summary>
        public double Position
        {
            get { return (double)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }


        #endregion

        public static readonly DependencyProperty MaximumProperty;
        public int Maximum
        {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public static readonly DependencyProperty MinimumProperty;
        public int Minimum
        {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        /// <summary>
        /// Identifies the Value dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty;
        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Shared by Maximum, Minimum and Value, so a change to any of the three recomputes the
        /// alpha. Color has no callback, so the write to Color in UpdateColor does not lead back
        /// here.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AlphaBar control = d as AlphaBar;
            if (control == null)
                return;

            control.UpdateColor();
        }
        /// <summary>
        /// Identifies the Color dependency property.
        /// </summary>
        public static readonly DependencyProperty ColorProperty;
        /// <summary>
        /// Gets or sets the color for this color slider.
        /// </summary>
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
        #region Public Methods

        static AlphaBar()
        {
            // Points the default style key at this type so the control picks up the theme style
            // declared for AlphaBar.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AlphaBar), new FrameworkPropertyMetadata(typeof(AlphaBar)));
            PositionProperty = DependencyProperty.Register("Position", typeof(double), typeof(AlphaBar), new UIPropertyMetadata(0.0));
            MaximumProperty = DependencyProperty.Register("Maximum", typeof(int), typeof(AlphaBar), new UIPropertyMetadata(0, OnValueChanged));
            MinimumProperty = DependencyProperty.Register("Minimum", typeof(int), typeof(AlphaBar), new UIPropertyMetadata(0, OnValueChanged));
            // Value starts at 255 while Maximum and Minimum both start at 0. The alpha is
            // recomputed whenever the range changes, once it gives a usable scale.
            ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(AlphaBar), new UIPropertyMetadata(255, OnValueChanged));
            // Defaults to opaque black, so the first recomputed alpha is applied to black.
            ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(AlphaBar), new UIPropertyMetadata(Color.FromArgb(255, 0, 0, 0)));
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
        #endregion

        #region Private Methods

        void btn_loaded(object sender, RoutedEventArgs e)
        {
        }
        void btn_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Capture sends later move and up events to this element even after the pointer leaves
            // it, and the move and up handlers check for it.
            Mouse.Capture((IInputElement)sender);
        }
        void btn_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Only a drag that started on this sender and still holds the left button updates
            // Position.
            if (!Equals(Mouse.Captured, sender) || !(Mouse.LeftButton == MouseButtonState.Pressed))
                return;

            if (_canvas != null)
            {
                Point p = e.GetPosition(_canvas);
                Position = UpdateSelectedPoint(p).Y;
            }
        }
        void btn_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Ignores button releases that did not follow a press captured by this sender.
            if (!Equals(Mouse.Captured, sender))
                return;

            // Capture is released before the final position is read, so a later move without a new
            // press is rejected by the move handler.
            Mouse.Capture(null);

            if (_canvas != null)
            {
                Point p = e.GetPosition(_canvas);
                Position = UpdateSelectedPoint(p).Y;
            }
        }
        private Point UpdateSelectedPoint(Point currentPoint)
        {
            return new Point();
        }
        /// <summary>
        /// Maps Value linearly from Minimum..Maximum onto 0..255 and stores it as the alpha of
        /// Color.
        /// </summary>
        private void UpdateColor()
        {
            // Equal bounds would make the scale a division by zero, so the alpha is left as it is;
            // the default range of 0..0 takes this path.
            if (Maximum == Minimum)
                return;
            // Example: Minimum 0 and Maximum 100 give num 2.55; Value 50 then yields 127.5, which
            // the byte cast truncates to 127.
            double num = 255.0 / (double)(Maximum - Minimum);
            // Color is a struct, so the alpha is set on a local copy that is then assigned back to
            // the dependency property.
            Color color = Color;
            color.A = (byte)((double)(Value - Minimum) * num);
            Color = color;
        }
        #endregion
    }
}
