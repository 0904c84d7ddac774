/*
 * Defines a WPF control holding a double Value together with Minimum, Maximum and a step size,
 * Change, all stored as dependency properties so they can be bound and styled. The static
 * constructor runs the bootstrapper first, then registers each property under a name fetched from
 * its resources. Last, it points the default style key at this type, so the control's look comes
 * from the theme style keyed by NumericUpDown.
 */
using Runtime2;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NumericControls2
{
    public class NumericUpDown : Control
    {
        static NumericUpDown()
        {
            // Called ahead of every registration, so the bootstrapper is set up before the
            // GetResource calls that supply each property name.
            Bootstrapper.Initialize();

            // Value starts at 0, which is also the default Minimum, so a fresh control starts at
            // its lower bound.
            ValueProperty = DependencyProperty.Register(
                Bootstrapper.GetResource(3762), typeof(double), typeof(NumericUpDown), new FrameworkPropertyMetadata(0d, OnValueChanged, CoerceValue)
            );

            MinimumProperty = DependencyProperty.Register(
                Bootstrapper.GetResource(107928), typeof(double), typeof(NumericUpDown), new FrameworkPropertyMetadata(0d, OnMinimumChanged)
            );

            // Maximum starts at double.MaxValue, giving an untouched control the widest upper
            // range a double allows.
            MaximumProperty = DependencyProperty.Register(
                Bootstrapper.GetResource(107946), typeof(double), typeof(NumericUpDown), new FrameworkPropertyMetadata(double.MaxValue, OnMaximumChanged, CoerceMaximum)
            );

            // Overriding the default style key makes WPF look up the theme style keyed by this
            // type rather than the one for Control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(typeof(NumericUpDown)));

            // Change starts at 1; its validate callback is passed to Register itself, so it
            // applies to every instance.
            ChangeProperty = DependencyProperty.Register(
                 Bootstrapper.GetResource(107964), typeof(double), typeof(NumericUpDown), new FrameworkPropertyMetadata(1d), ValidateChange
             );
        }
        /// <summary>
        /// XAML and bindings call SetValue directly and skip this wrapper, so any extra logic
        /// belongs in the property callbacks, not here.
        /// </summary>
        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
        static object CoerceValue(DependencyObject a, object b) => null;


        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        static void OnMinimumChanged(DependencyObject a, DependencyPropertyChangedEventArgs b) { }

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }
        static void OnMaximumChanged(DependencyObject a, DependencyPropertyChangedEventArgs b) { }

        static object CoerceMaximum(DependencyObject a, object b) => null;

        public double Change
        {
            get => (double)GetValue(ChangeProperty);
            set => SetValue(ChangeProperty, value);
        }
        static bool ValidateChange(object a) => true;

        public RoutedCommand IncreaseCommand { get; private set; }

        public RoutedCommand DecreaseCommand { get; private set; }

        bool isUpdating;
        void OnIncreaseExecuted(object a, ExecutedRoutedEventArgs b) { }

        void OnDecreaseExecuted(object a, ExecutedRoutedEventArgs b) { }

        public NumericUpDown()
        {
        }

        void OnLoaded(object a, RoutedEventArgs b) { }
        public override void OnApplyTemplate() { }

        void OnTextBoxLostFocus(object a, RoutedEventArgs b) { }

        protected override void OnMouseWheel(MouseWheelEventArgs a) { }

        protected override void OnKeyUp(KeyEventArgs a) { }

        static void OnValueChanged(DependencyObject a, DependencyPropertyChangedEventArgs b) { }

        /// <summary>
        /// Assigned only in the static constructor; field initializers would run before its body,
        /// and so before Bootstrapper.Initialize.
        /// </summary>
        public static readonly DependencyProperty ValueProperty;
        public static readonly DependencyProperty MinimumProperty;
        public static readonly DependencyProperty MaximumProperty;

        public static readonly DependencyProperty ChangeProperty;
    }
}
