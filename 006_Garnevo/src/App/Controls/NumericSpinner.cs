/*
 * Declares a WPF control for a numeric value whose static constructor registers ten dependency
 * properties, taking each registered name from Bootstrapper.GetResource after
 * Bootstrapper.Initialize has run. Value, Mask, Minimum and Maximum carry change callbacks, Value
 * and Maximum also carry coercion callbacks, and Change carries a validation callback, so WPF
 * sends each SetValue on those properties through these static methods. The instance side holds
 * handlers shaped for command execution, routed focus and mouse events, keyboard and wheel
 * overrides, a text-change notification and a binding exception filter. Because DefaultStyleKey is
 * overridden, the control's look comes from a theme style keyed by its own type.
 */
using Runtime2;
using ErrorHighlighting;

namespace App.Controls
{
    public class NumericSpinner : System.Windows.Controls.Control
    {
        /// <summary>
        /// The ten property identifiers are static readonly, so the static constructor is the only
        /// place that can assign them, and each is assigned exactly once there.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ValueProperty;
        public static readonly System.Windows.DependencyProperty MaskProperty;
        public static readonly System.Windows.DependencyProperty MinimumProperty;
        public static readonly System.Windows.DependencyProperty MaximumProperty;
        public static readonly System.Windows.DependencyProperty ChangeProperty;
        public static readonly System.Windows.DependencyProperty MaxLengthProperty;
        public static readonly System.Windows.DependencyProperty IsUndefinedProperty;
        public static readonly System.Windows.DependencyProperty SelectValueOnGotFocusProperty;
        public static readonly System.Windows.DependencyProperty UpdateOnLostFocusProperty;
        public static readonly System.Windows.DependencyProperty ValidationStyleProperty;
        private FormattingConverters.StringFormatConverter formatConverter;
        private bool isEditing;
        private global::Controls.Validation.ValidatingTextBox textBox;
        private System.Windows.Data.BindingExpression valueBinding;
        private System.ComponentModel.DependencyPropertyDescriptor propertyDescriptor;
        private System.Windows.Input.RoutedCommand increaseCommand;
        private System.Windows.Input.RoutedCommand decreaseCommand;

        static NumericSpinner()
        {
            // Initialize is called before any of the GetResource lookups that supply the
            // registered property names below.
            Bootstrapper.Initialize();
            // For Value, WPF runs CoerceValueProperty on each SetValue and then calls
            // OnValuePropertyChanged only if the coerced effective value differs from the previous
            // one; the default is 0.0.
            ValueProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(3762), typeof(double),
                typeof(NumericSpinner),
                new System.Windows.FrameworkPropertyMetadata(
                0.0, OnValuePropertyChanged, CoerceValueProperty));
            MaskProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(442574), typeof(string),
                typeof(NumericSpinner),
                new System.Windows.PropertyMetadata(
                null, OnMaskPropertyChanged));
            // Minimum defaults to 0.0 and Maximum to double.MaxValue, so a fresh spinner's
            // declared range runs from 0 up to the largest double.
            MinimumProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(107928), typeof(double),
                typeof(NumericSpinner),
                new System.Windows.FrameworkPropertyMetadata(
                0.0, OnMinimumPropertyChanged));
            MaximumProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(107946), typeof(double),
                typeof(NumericSpinner),
                new System.Windows.FrameworkPropertyMetadata(
                double.MaxValue, OnMaximumPropertyChanged, CoerceMaximum));
            // Change defaults to 1.0 and is the only property with a ValidateValueCallback; WPF
            // runs it on the default and on each assigned value, and throws ArgumentException
            // whenever it returns false.
            ChangeProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(107964), typeof(double),
                typeof(NumericSpinner),
                new System.Windows.FrameworkPropertyMetadata(1.0),
                new System.Windows.ValidateValueCallback(ValidateChange));
            // These four are registered without metadata, so their defaults are the type defaults:
            // 0 for MaxLength and false for the three flags.
            MaxLengthProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(64484), typeof(int),
                typeof(NumericSpinner));
            IsUndefinedProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(108504), typeof(bool),
                typeof(NumericSpinner));
            SelectValueOnGotFocusProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(442586), typeof(bool),
                typeof(NumericSpinner));
            UpdateOnLostFocusProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(442632), typeof(bool),
                typeof(NumericSpinner));
            // ValidationStyle starts as HighlightStyle.RedBackground unless a style, binding or
            // local value replaces it.
            ValidationStyleProperty = System.Windows.DependencyProperty.Register(
                Bootstrapper.GetResource(108608), typeof(HighlightStyle),
                typeof(NumericSpinner), new System.Windows.PropertyMetadata(HighlightStyle.RedBackground));
            // Overriding the default style key makes WPF look up the control template under
            // typeof(NumericSpinner) rather than under the base Control's key.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(NumericSpinner),
                new System.Windows.FrameworkPropertyMetadata(typeof(NumericSpinner)));
        }

        public double Value { get; set; }

        static object CoerceValueProperty(System.Windows.DependencyObject a, object b)
        {
            return null;
        }

        static void OnMaskPropertyChanged(
            System.Windows.DependencyObject a,
            System.Windows.DependencyPropertyChangedEventArgs b)
        {
        }

        /// <summary>
        /// Mask reads and writes through the dependency property store, so styles, bindings and
        /// OnMaskPropertyChanged all see the same value.
        /// </summary>
        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        public double Minimum { get; set; }

        static void OnMinimumPropertyChanged(
            System.Windows.DependencyObject a,
            System.Windows.DependencyPropertyChangedEventArgs b)
        {
        }

        public double Maximum { get; set; }

        static void OnMaximumPropertyChanged(
            System.Windows.DependencyObject a,
            System.Windows.DependencyPropertyChangedEventArgs b)
        {
        }

        static object CoerceMaximum(System.Windows.DependencyObject a, object b)
        {
            return null;
        }

        public double Change { get; set; }

        static bool ValidateChange(object a)
        {
            return true;
        }

        public int MaxLength { get; set; }
        public bool IsUndefined { get; set; }
        public bool SelectValueOnGotFocus { get; set; }
        public bool UpdateOnLostFocus { get; set; }

        public HighlightStyle ValidationStyle { get; set; }
        /// <summary>
        /// The private setters mean only this class can assign the two commands.
        /// </summary>
        public System.Windows.Input.RoutedCommand IncreaseCommand { get; private set; }
        public System.Windows.Input.RoutedCommand DecreaseCommand { get; private set; }

        /// <summary>
        /// Both handlers take the (sender, ExecutedRoutedEventArgs) shape that a CommandBinding's
        /// Executed event expects.
        /// </summary>
        void IncreasedValue(object a, System.Windows.Input.ExecutedRoutedEventArgs b)
        {
        }

        void DecreasedValue(object a, System.Windows.Input.ExecutedRoutedEventArgs b)
        {
        }
        /// <summary>
        /// HasError is a public read-only view of the private IsInvalid.
        /// </summary>
        public bool HasError => IsInvalid;
        bool IsInvalid => true;
        public NumericSpinner()
        {
        }

        void ParseOnLostFocus(object a, System.Windows.RoutedEventArgs b)
        {        }

        void ParseOnEnter(object a, System.Windows.RoutedEventArgs b)
        {        }

        bool IsTextValid()
        {
            return true;
        }

        /// <summary>
        /// The (object, EventArgs) signature fits the EventHandler that
        /// DependencyPropertyDescriptor.AddValueChanged takes, the kind of descriptor held in
        /// propertyDescriptor.
        /// </summary>
        void OnTextPropertyChanged(object a, System.EventArgs b)
        {
        }

        public override void OnApplyTemplate()
        {
        }

        /// <summary>
        /// This fits UpdateSourceExceptionFilterCallback: the object it returns is recorded as the
        /// binding's validation error, and a null return records none.
        /// </summary>
        object FilterUpdateSourceException(object a, System.Exception b)
        {
            return null;
        }

        /// <summary>
        /// The (sender, MouseButtonEventArgs) signature lets this attach to mouse button events.
        /// </summary>
        void PreventInvalidValues(object a, System.Windows.Input.MouseButtonEventArgs b)
        {
        }

        void AdjustValidationBounds(object a, System.Windows.RoutedEventArgs b)
        {
        }

        /// <summary>
        /// These overrides replace the base Control handlers for wheel and key-up input reaching
        /// this control.
        /// </summary>
        protected override void OnMouseWheel(System.Windows.Input.MouseWheelEventArgs a)
        {
        }

        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs a)
        {
        }

        public void UpdateValue()
        {
        }

        static void OnValuePropertyChanged(
            System.Windows.DependencyObject a,
            System.Windows.DependencyPropertyChangedEventArgs b)
        {
        }

        /// <summary>
        /// The predicate is passed as a Func&lt;bool&gt;, so it runs only if and when this method
        /// invokes it.
        /// </summary>
        static bool EvaluatePredicate(System.Func<bool> p)
        {
            return true;
        }

        /// <summary>
        /// Both focus handlers take the (sender, RoutedEventArgs) signature, so they can attach to
        /// the LostFocus and GotFocus routed events.
        /// </summary>
        void Content_LostFocus(object a, System.Windows.RoutedEventArgs b)
        {
        }

        void Content_GotFocus(object a, System.Windows.RoutedEventArgs b)
        {
        }
    }
}
