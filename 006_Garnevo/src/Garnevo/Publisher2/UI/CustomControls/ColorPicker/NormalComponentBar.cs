/*
 * Declares a templated WPF control that registers five dependency properties: an image source, a
 * double position, and integer minimum, maximum and value. It also points WPF at a default style
 * keyed to its own type, and that template is expected to supply a Canvas named PART_Canvas. All
 * registration runs once in the static constructor, before any instance exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Garnevo.Publisher2.UI.CustomControls.ColorPicker
{
    /// <summary>
    /// The attribute is metadata for template authors and design tools; WPF does not enforce that
    /// the part exists.
    /// </summary>
    [TemplatePart(Name = "PART_Canvas", Type = typeof(Canvas))]
    public class NormalComponentBar : Control
    {   
        private Canvas canvas;

        public static readonly DependencyProperty ImageSourceProperty;
        public static readonly DependencyProperty PositionProperty;
        public static readonly DependencyProperty MinimumProperty;
        public static readonly DependencyProperty MaximumProperty;
        public static readonly DependencyProperty ValueProperty;

        static NormalComponentBar()
        {
            NormalComponentBar.MinimumProperty = DependencyProperty.Register("Minimum", typeof(int), typeof(NormalComponentBar), new UIPropertyMetadata(0));
            NormalComponentBar.ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(NormalComponentBar), new UIPropertyMetadata(0, OnValueChanged));
            // Casting null selects the callback constructor, so the default value is null and no
            // change callback is attached.
            NormalComponentBar.ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(BitmapSource), typeof(NormalComponentBar), new UIPropertyMetadata((PropertyChangedCallback)null));
            // The default must be the double 0.0 rather than the int 0, because registration
            // rejects a default whose type differs from the property type, and that would fail the
            // type initializer.
            NormalComponentBar.PositionProperty = DependencyProperty.Register("Position", typeof(double), typeof(NormalComponentBar), new UIPropertyMetadata(0.0));
            // With Minimum and Maximum both defaulting to 0, the range is the single point 0 until
            // either one is set.
            NormalComponentBar.MaximumProperty = DependencyProperty.Register("Maximum", typeof(int), typeof(NormalComponentBar), new UIPropertyMetadata(0));
            // Makes WPF look up the default style, and so the template, by this type instead of by
            // the base Control.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NormalComponentBar), new FrameworkPropertyMetadata((object)typeof(NormalComponentBar)));
        }

        public override void OnApplyTemplate()
        {
        }

        private void OnCanvasLayoutUpdated(object sender, RoutedEventArgs e)
        {
        }

        private void OnCanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void OnCanvasMouseMove(object sender, MouseEventArgs e)
        {
        }

        private void OnCanvasMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void CaptureCanvasMouse()
        {
        }

        private void ReleaseCanvasMouse()
        {
        }

        private System.Windows.Point ClampToBounds(System.Windows.Point point)
        {
            return new System.Windows.Point();
        }

        public BitmapSource ImageSource
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public double Position
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public int Maximum
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public int Minimum
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public int Value
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private void UpdateIndicator()
        {
        }
    }
}
