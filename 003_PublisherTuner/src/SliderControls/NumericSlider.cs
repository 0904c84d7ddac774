/*
 * Defines a templated WPF control that holds a double value alongside its text form, a minimum, a
 * maximum and a step, each registered as a dependency property with its own change, coerce or
 * validate callbacks. The static constructor registers a class-wide mouse-down handler and points
 * the default style key at the control's own type, so its look comes from a theme style. Each
 * instance builds its own Increase and Decrease routed commands. Through IDataErrorInfo the
 * control can report validation text. validateValueString parses ValueString with
 * valueStringToDouble and checks it against Minimum and Maximum, while TryFormatValue builds
 * messages about step alignment and the allowed range.
 */
namespace SliderControls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Automation.Peers;

    public class NumericSlider : Control, IDataErrorInfo
    {
        public static readonly object IsSelectingProperty = DependencyProperty.Register("ShowButtons", typeof(bool), typeof(NumericSlider), new PropertyMetadata(false));
        /// <summary>
        /// The default text is zero formatted with the current culture, which gives "0". WPF runs
        /// the coerce callback before the change callback whenever the value is set.
        /// </summary>
        public static readonly object ValueStringProperty = DependencyProperty.Register("ValueString", typeof(String), typeof(NumericSlider), new PropertyMetadata(0.0.ToString(CultureInfo.CurrentCulture), ValueStringChangedCallback, ValueStringCoerceValueCallback));
        private bool SelectValueOnGotFocus_;
        /// <summary>
        /// Value starts at 0.0 and reports changes through OnValueChanged2. It has no coerce
        /// callback of its own.
        /// </summary>
        public static readonly object ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(NumericSlider), new FrameworkPropertyMetadata(0.0, OnValueChanged2));
        public static readonly object MinimumProperty = DependencyProperty.Register("Minimum", typeof(double), typeof(NumericSlider), new FrameworkPropertyMetadata(0.0, OnMinimumChanged));
        /// <summary>
        /// Maximum defaults to double.MaxValue, so the range is open above until it is set.
        /// CoerceValue is the coerce callback of Maximum itself, not of Value.
        /// </summary>
        public static readonly object MaximumProperty = DependencyProperty.Register("Maximum", typeof(double), typeof(NumericSlider), new FrameworkPropertyMetadata(double.MaxValue, OnRangeChanged, CoerceValue));
        /// <summary>
        /// ValidateValueIncrement is passed as the ValidateValueCallback. A false return would make
        /// WPF throw ArgumentException on assignment instead of storing the value.
        /// </summary>
        public static readonly object ChangeProperty = DependencyProperty.Register("Change", typeof(double), typeof(NumericSlider), new FrameworkPropertyMetadata(1.0), ValidateValueIncrement);
        /// <summary>
        /// No metadata is given, so WPF supplies the type's default: false here and 0 for MaxLength
        /// below.
        /// </summary>
        public static readonly object IsUndefinedProperty = DependencyProperty.Register("IsUndefined", typeof(bool), typeof(NumericSlider));
        public static readonly object MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(Int32), typeof(NumericSlider));
        /// <summary>
        /// A bubbling routed event, so handlers on ancestor elements also see the change once it is
        /// raised.
        /// </summary>
        public static readonly object ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Double>), typeof(NumericSlider));
        protected object textBox;
        /// <summary>
        /// Both commands are created per instance in the constructor, not shared statically.
        /// </summary>
        private RoutedCommand increaseCommand_;
        private RoutedCommand decreaseCommand_;

        static NumericSlider()
        {
            // The final true (handledEventsToo) makes OnClassMouseDown run even after a child
            // element such as a template part has marked the mouse-down handled.
            EventManager.RegisterClassHandler(typeof(NumericSlider), Mouse.MouseDownEvent, new MouseButtonEventHandler(OnClassMouseDown), true);
            // Without this override the control would use the base Control style and have no
            // template of its own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericSlider), new FrameworkPropertyMetadata(typeof(NumericSlider)));
        }

        public event RoutedPropertyChangedEventHandler<double> ValueChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
            }
        }

        public bool SelectValueOnGotFocus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public String ValueString
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ValueStringChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ValueStringCoerceValueCallback(DependencyObject d, object baseValue)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshSelection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshUndefined()
        {
        }

        protected virtual void setValueByValueString()
        {
        }

        protected virtual void setValueStringByValue()
        {
        }

        /// <summary>
        /// An overridable conversion used by validateValueString. In the base class it returns 0
        /// for any text, so the range check sees 0 unless a subclass overrides it.
        /// </summary>
        protected virtual double valueStringToDouble(string text)
        {
            return 0;
        }

        protected virtual string valueToString(double value)
        {
            return null;
        }

        public double Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnValueChanged2(object d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Takes the typed old/new value args that match the ValueChanged handler type.
        /// </summary>
        protected virtual void OnValueChanged(RoutedPropertyChangedEventArgs<double> args)
        {
        }

        public double Minimum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnMinimumChanged(object target, DependencyPropertyChangedEventArgs e)
        {
        }

        public double Maximum
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnRangeChanged(object d, DependencyPropertyChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object CoerceValue(DependencyObject d, object baseValue)
        {
            return null;
        }

        public double Change
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Every object passes, so any double, including 0 or a negative number, is accepted for
        /// Change. TryFormatValue divides by Change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool ValidateValueIncrement(object change)
        {
            return true;
        }

        public bool IsUndefined
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public Int32 MaxLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public RoutedCommand IncreaseCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        public RoutedCommand DecreaseCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set
            {
            }
        }

        private void OnIncreaseExecuted(object sender, ExecutedRoutedEventArgs eventArgs)
        {
        }

        private void OnDecreaseExecuted(object sender, ExecutedRoutedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// The commands are named Increase and Decrease with NumericSlider as owner type. Each
        /// control therefore has distinct command objects.
        /// </summary>
        public NumericSlider()
        {
            increaseCommand_ = new RoutedCommand("Increase", typeof(NumericSlider));
            decreaseCommand_ = new RoutedCommand("Decrease", typeof(NumericSlider));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
        }

        public void Reset()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnKeyUp(KeyEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnClassMouseDown(object e, object i)
        {
        }

        protected bool TrySetValueString(String errorCode)
        {
            return true;
        }

        /// <summary>
        /// Passes the text to TrySetValueString and ignores its result. It then hands the same text
        /// back as error and returns false, so callers get their input echoed in the out parameter.
        /// </summary>
        protected bool TryValidateString(string errorCode, out string error)
        {
            TrySetValueString(errorCode);
            error = errorCode;
            return false;
        }

        protected bool CanApplyValue()
        {
            return true;
        }

        /// <summary>
        /// Returns true with a null error when the parsed text lies within [Minimum, Maximum],
        /// bounds included.
        /// </summary>
        protected virtual bool validateValueString(out string error)
        {
            error = null;
            // The parse goes through the overridable valueStringToDouble, so subclasses control
            // how text maps to a number.
            double value = valueStringToDouble(ValueString);

            // Example: with Minimum 0 and Maximum 10, 12 yields "greater" and -3 yields "less". A
            // NaN result fails both comparisons and counts as valid.
            if (value > Maximum || value < Minimum)
            {
                // {1:F} and {2:F} use the current culture's default fixed-point digits, such as
                // 0.00 and 10.00 under en-US.
                error = String.Format(
                    "Value of {0} than allowed. The value must be between {1:F} and {2:F}.",
                    value > Maximum ? "greater" : "less",
                    Minimum,
                    Maximum);
            }

            // Validity is derived solely from whether a message was written, so any path that sets
            // error must mean failure.
            return error == null;
        }

        /// <summary>
        /// Snaps the value to the nearest multiple of Change, then searches small offsets for an
        /// aligned neighbour before falling back to a range message. Every path returns false, and
        /// rangeError is never null on return.
        /// </summary>
        protected bool TryFormatValue(Double rangedValue, out string rangeError)
        {
            rangeError = null;
            // Example: rangedValue 7.3 with Change 0.5 gives 14.6, which rounds to 15, and 15 ×
            // 0.5 gives 7.5. With Change 0 the division yields Infinity or NaN, so the result is
            // NaN.
            double nearestIncrement = Math.Round(rangedValue / Change) * Change;

            // Double.Epsilon × 100 is about 4.9e-322, so only a residue of exactly zero or a
            // subnormal one counts as aligned. 7.5 % 0.5 is 0 and skips the loop. A NaN residue
            // also skips it, because the comparison is false.
            if ((nearestIncrement % Change) >= Double.Epsilon * 100)
            {
                // Tries offsets i/10 for i from 0 to 14, that is 0.0 through 1.4 in tenths.
                for (int i = 0; i < 15; i++)
                {
                    double sum = i / (double)10;

                    // The first offset whose sum lands on a multiple of Change stops the search.
                    // That sum and the multiple one step below it become the two suggested values.
                    if (((nearestIncrement + sum) % Change) <= Double.Epsilon * 100)
                    {
                        // The third argument fills {2} with the fixed word "less".
                        rangeError = String.Format(
                            "The value is {2} allowed range. Closest values are {0} and {1}.",
                            (nearestIncrement + sum) - Change,
                            nearestIncrement + sum, "less");

                        return false;
                    }
                }
            }

            // When Minimum or Maximum sits at the double extreme (the default of Maximum), the
            // message shows half of that extreme instead.
            double lowerRange = (Minimum != double.MinValue) ? Minimum : double.MinValue / 2d;
            double upperRange = (Maximum != double.MaxValue) ? Maximum : double.MaxValue / 2d;
            // Example: with Minimum 0, Maximum 10 and Change 0.5 under en-US, this reads "between
            // 0.00 and 10.00 with an increment of 0.5".
            rangeError = String.Format("The value is out of allowed range. The value must be between {0:F} and {1:F} with an increment of {2}", lowerRange, upperRange, Change);

            return false;
        }

        /// <summary>
        /// The IDataErrorInfo per-property lookup. WPF bindings with ValidatesOnDataErrors treat a
        /// null or empty result as no error.
        /// </summary>
        public string this[string columnName]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The IDataErrorInfo object-level error. Null means no error is reported for the control
        /// as a whole.
        /// </summary>
        public string Error
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
    }
}
