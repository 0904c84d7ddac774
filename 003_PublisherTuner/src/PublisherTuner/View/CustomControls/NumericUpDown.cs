/*
 * A numeric spin control that keeps a double Value between Minimum and Maximum and mirrors it as
 * the text ValueString, shown in a TextBox from its template. Typed text is trimmed, validated and
 * parsed into Value. A change to Value raises the bubbling ValueChanged event and, unless the text
 * itself caused the change, rewrites the text from Value. Arrow keys, the mouse wheel and the two
 * routed commands step Value by Change. The same text validation is exposed through
 * IDataErrorInfo, which gives an empty string when the text is valid.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;
using System.Threading;

namespace PublisherTuner.View.CustomControls
{
    public class NumericUpDown : Control, IDataErrorInfo
    {
        /// <summary>
        /// With these defaults Value starts at 0 with a practically unbounded upper limit and a
        /// step of 1, so integer-only text validation applies until Change is set to a fraction.
        /// </summary>
        const double DefaultMinValue =  0.0;
        const double DefaultValue    =  0.0;
        const double DefaultMaxValue =  double.MaxValue;
        const double DefaultChange   =  1.0;

        /// <summary>
        /// When true, the text is selected when the box gets keyboard focus, and a first mouse
        /// click only focuses the box instead of placing the caret.
        /// </summary>
        public static readonly DependencyProperty SelectValueOnGotFocusProperty = DependencyProperty.Register("SelectValueOnGotFocus",
                                                                                                              typeof(bool),
                                                                                                              typeof(NumericUpDown),
                                                                                                              new PropertyMetadata(false));

        /// <summary>
        /// The default text is formatted with the culture current when the class is first
        /// initialised. Every new string is trimmed by CoerceValueString before
        /// OnValueStringChanged sees it.
        /// </summary>
        public static readonly DependencyProperty ValueStringProperty = DependencyProperty.Register("ValueString",
                                                                                                     typeof(String),
                                                                                                     typeof(NumericUpDown),
                                                                                                     new PropertyMetadata(DefaultValue.ToString(Thread.CurrentThread.CurrentCulture),
                                                                                                                          OnValueStringChanged,
                                                                                                                          CoerceValueString));

        /// <summary>
        /// True only while text is being pushed into Value, so that the resulting Value change does
        /// not rewrite the text the user is still typing.
        /// </summary>
        bool m_DontSetValueString = false;

        /// <summary>
        /// Every Value set is clamped by CoerceValueToRange before OnValueChanged runs.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value",
                                                                                              typeof(double),
                                                                                              typeof(NumericUpDown),
                                                                                              new FrameworkPropertyMetadata(DefaultValue,
                                                                                                                            OnValueChanged,
                                                                                                                            CoerceValueToRange));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum",
                                                                                                typeof(double),
                                                                                                typeof(NumericUpDown),
                                                                                                new FrameworkPropertyMetadata(DefaultMinValue,
                                                                                                                              OnMinimumChanged));

        /// <summary>
        /// CoerceMaximum keeps Maximum from falling below Minimum.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum",
                                                                                                typeof(double),
                                                                                                typeof(NumericUpDown),
                                                                                                new FrameworkPropertyMetadata(DefaultMaxValue,
                                                                                                                              OnMaximumChanged,
                                                                                                                              CoerceMaximum));

        /// <summary>
        /// ValidateChange rejects zero, negative and NaN steps, and WPF then throws
        /// ArgumentException instead of storing them.
        /// </summary>
        public static readonly DependencyProperty ChangeProperty = DependencyProperty.Register("Change",
                                                                                               typeof(double),
                                                                                               typeof(NumericUpDown),
                                                                                               new FrameworkPropertyMetadata(DefaultChange),
                                                                                               ValidateChange);

        public static readonly DependencyProperty IsUndefinedProperty = DependencyProperty.Register("IsUndefined",
                                                                                                    typeof(bool),
                                                                                                    typeof(NumericUpDown));

        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength",
                                                                                                  typeof(int),
                                                                                                  typeof(NumericUpDown));

        /// <summary> Routed event raised when the value has changed. </summary>
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged",
                                                                                                RoutingStrategy.Bubble,
                                                                                                typeof(RoutedPropertyChangedEventHandler<double>),
                                                                                                typeof(NumericUpDown));

        /// <summary> Static constructor making the custom styling work with the generic.xaml. </summary>
        static NumericUpDown()
        {
            // Registered with handledEventsToo set to true, so a press of any mouse button focuses
            // the control even when a child such as the TextBox has already handled the press.
            EventManager.RegisterClassHandler(typeof(NumericUpDown), Mouse.MouseDownEvent, (MouseButtonEventHandler)OnMouseLeftButtonDown, true);
            // Points the default style lookup at this type, so the theme style keyed by
            // NumericUpDown is applied.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(NumericUpDown), new FrameworkPropertyMetadata(typeof(NumericUpDown)));
        }

        public bool SelectValueOnGotFocus
        {
            get { return (bool)GetValue(SelectValueOnGotFocusProperty); }
            set { SetValue(SelectValueOnGotFocusProperty, value); }
        }


        public string ValueString
        {
            get { return (string)GetValue(ValueStringProperty); }
            set        
            {
                if (ValueString == value) return;
                SetValue(ValueStringProperty, value);
            }
        }

        private static void OnValueStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (NumericUpDown)d;
            // Only text that passes validation reaches Value. Invalid text stays in the box and is
            // reported through the indexer, while Value keeps its last good number.
            if (control.validateValueString()) control.setValueByValueString_Internal();
        }

        private static object CoerceValueString(DependencyObject d, object basevalue)
        {
            // Null passes through unchanged; otherwise leading and trailing spaces are removed, so
            // " 5 " is stored as "5".
            return basevalue != null ? ((string)basevalue).Trim() : basevalue;
        }

        /// <summary>
        /// The steps are: set the flag, parse the text, set Value (which runs OnValueChanged), then
        /// clear the flag. For example, typing "5.0" sets Value to 5 but leaves the text as "5.0"
        /// until focus leaves.
        /// </summary>
        private void setValueByValueString_Internal()
        {
            m_DontSetValueString = true;
            setValueByValueString();
            m_DontSetValueString = false;
        }

        private void setValueStringByValue_Internal()
        {
            // Skipped while the text is the source of the change; otherwise the text is rebuilt
            // from Value.
            if (m_DontSetValueString) return;
            setValueStringByValue();
        }

        protected virtual void setValueByValueString()
        {
              Value = valueStringToDouble(ValueString);
        }

        protected virtual void setValueStringByValue()
        {
            ValueString = valueToString(Value);
        }

        /// <summary>
        /// Parses with the current thread culture, the same culture the validation uses.
        /// </summary>
        protected virtual double valueStringToDouble(string sValue)
        {
            return Double.Parse(sValue, Thread.CurrentThread.CurrentCulture);
        }
        /// <summary>
        /// Parsing and formatting are both virtual, so a derived control can replace the number
        /// format used in both directions.
        /// </summary>
        protected virtual string valueToString(double d)
        {
            return d.ToString(Thread.CurrentThread.CurrentCulture);
        }


        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set
            {
                // Out-of-range values are dropped here rather than clamped. With Value 9.5,
                // Maximum 10 and Change 1, a step up gives 10.5 and Value stays 9.5. Clamping by
                // CoerceValueToRange applies on other paths, such as bindings or changes to
                // Minimum and Maximum.
                if (Value == value) return;
                if ((value < Minimum) || (value > Maximum)) return;
                
                SetValue(ValueProperty, value);
            }
        }

        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var upDown = (NumericUpDown)obj;

            var oldValue = (double)args.OldValue;
            var newValue = (double)args.NewValue;

            // The automation event is raised only when a client is listening and the element's
            // peer is a NumericUpDownAutomationPeer.
            if (AutomationPeer.ListenerExists(AutomationEvents.PropertyChanged))
            {
                var peer = UIElementAutomationPeer.FromElement(upDown) as NumericUpDownAutomationPeer;
                if (peer != null)
                    peer.RaisePropertyChangedEvent(System.Windows.Automation.RangeValuePatternIdentifiers.ValueProperty, oldValue, newValue);
            }

            var e = new RoutedPropertyChangedEventArgs<double>(oldValue, newValue, ValueChangedEvent);
            upDown.OnValueChanged(e);

            // must be set now (after property change, if some)
            // so setting original ValueString will not call setting Value again
            upDown.setValueStringByValue_Internal();
        }

        private static object CoerceValueToRange(DependencyObject element, object value)
        {
            var upDown = (NumericUpDown)element;
            var newValue = (double)value;

            // Example: with Minimum 0 and Maximum 10, 12 becomes 10 and -3 becomes 0.
            return Math.Min(Math.Max(newValue, upDown.Minimum), upDown.Maximum);
        }

        /// <summary> Raises the <see cref="ValueChanged"/> event. </summary>
        protected virtual void OnValueChanged(RoutedPropertyChangedEventArgs<double> args)
        {
            RaiseEvent(args);
        }

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        private static void OnMinimumChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
        {
            // Maximum is re-coerced first so that Value is then clamped against the raised limit.
            // With Minimum 0, Maximum 5 and Value 3, setting Minimum to 8 lifts Maximum to 8 and
            // then Value to 8.
            element.CoerceValue(MaximumProperty);
            element.CoerceValue(ValueProperty);
        }
        
        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        private static void OnMaximumChanged(DependencyObject element, DependencyPropertyChangedEventArgs args)
        {
            // A lower Maximum can leave Value outside the range, so Value is clamped again.
            element.CoerceValue(ValueProperty);
        }

        private static object CoerceMaximum(DependencyObject element, object value)
        {
            var upDown = (NumericUpDown)element;
            var newMaximum = (double)value;

            // Example: with Minimum 8, a requested Maximum of 5 becomes 8.
            return Math.Max(newMaximum, upDown.Minimum);
        }

        public double Change
        {
            get { return (double)GetValue(ChangeProperty); }
            set { SetValue(ChangeProperty, value); }
        }

        #region ValidateCallBacks

        private static bool ValidateChange(object value)
        {
            return (double)value > 0;
        }

        #endregion

        public bool IsUndefined
        {
            get { return (bool)GetValue(IsUndefinedProperty); }
            set { SetValue(IsUndefinedProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<double> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        public RoutedCommand IncreaseCommand { get; private set; }

        public RoutedCommand DecreaseCommand { get; private set; }
            
        private void increaseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Goes through the Value setter, so a step that would leave the range is ignored; the
            // same holds for decreasing.
            Value += Change;
        }

        private void decreaseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Value -= Change;
        }

        public NumericUpDown()
        {
            // Each instance gets its own commands, bound on the control itself, so elements inside
            // the control that invoke them reach these bindings as the commands route upward.
            IncreaseCommand = new RoutedCommand("IncreaseCommand", typeof(NumericUpDown));
            CommandBindings.Add(new CommandBinding(IncreaseCommand, increaseCommand_Executed));

            DecreaseCommand = new RoutedCommand("DecreaseCommand", typeof(NumericUpDown));
            CommandBindings.Add(new CommandBinding(DecreaseCommand, decreaseCommand_Executed));
        }

        /// <summary>
        /// The text box from the template; it stays null until OnApplyTemplate runs.
        /// </summary>
        protected TextBox m_TextBox = null;
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template must contain a TextBox named enhancedTextBox, because the cast and the
            // handler wiring below depend on it.
            var textBox = (TextBox)Template.FindName("enhancedTextBox", this);
            m_TextBox   = textBox;

            // Handlers are added on Loaded and removed on Unloaded, so a box that is unloaded and
            // loaded again holds one subscription of each handler.
            textBox.Loaded   += delegate(object sender, RoutedEventArgs args)
            {
                textBox.LostFocus += textBox_LostFocus;
                textBox.GotKeyboardFocus += textBox_GotKeyboardFocus;
                textBox.PreviewMouseLeftButtonDown += textBox_PreviewMouseLeftButtonDown;
            };
            textBox.Unloaded += delegate(object sender, RoutedEventArgs args)
            {
                textBox.LostFocus -= textBox_LostFocus;
                textBox.GotKeyboardFocus -= textBox_GotKeyboardFocus;
                textBox.PreviewMouseLeftButtonDown -= textBox_PreviewMouseLeftButtonDown;
            };
            
        }

        /// <summary>
        /// Does nothing before the template has been applied.
        /// </summary>
        public void SelectAll()
        {
            if (m_TextBox != null)
            {
                m_TextBox.Focus();
                m_TextBox.SelectAll();
            }
        }

        void textBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!SelectValueOnGotFocus) return;
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;
            
            // The first click on an unfocused box only gives it focus and is marked handled, so
            // the selection made in textBox_GotKeyboardFocus is not replaced by a caret at the
            // click point.
            if (!textBox.IsKeyboardFocusWithin)
            {
                textBox.Focus();
                e.Handled = true;
            }
        }

        void textBox_GotKeyboardFocus(object sender, RoutedEventArgs e)
        {
            if (!SelectValueOnGotFocus) return;
            TextBox textBox = sender as TextBox;
            if (textBox == null) return;

            textBox.SelectAll();
        }

        void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // When editing ends, the text is reformatted from Value, so invalid text is replaced
            // by the last valid number.
            setValueStringByValue_Internal();
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            // The wheel acts only when focus is inside the control, leaving scrolling over an
            // unfocused control to its parent. Marking the event handled stops the parent from
            // scrolling as well.
            if (!IsKeyboardFocusWithin) return;
            if (e.Delta > 0) Value += Change;
            else             Value -= Change;
            e.Handled = true;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Steps on key release, so holding an arrow key gives one step rather than repeated
            // steps.
            switch (e.Key)
            {
                case Key.Up:
                    Value += Change;
                    break;
                case Key.Down:
                    Value -= Change;
                    break;
            }
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new NumericUpDownAutomationPeer(this);
        }

        private static void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            NumericUpDown upDown = (NumericUpDown)sender;
            // Focus is requested only when focus is not already inside. e.Handled becomes true if
            // focusing succeeded, and it is never reset from true to false.
            if (!upDown.IsKeyboardFocusWithin)
                e.Handled = upDown.Focus() || e.Handled;
        }

        protected bool validateProperty(string propertyName)
        {
            string sDummy;
            return validateProperty(propertyName, out sDummy);
        }
        /// <summary>
        /// Only ValueString has validation; every other property name is reported as valid with an
        /// empty message.
        /// </summary>
        protected bool validateProperty(string propertyName, out string errorMessage)
        {
            if (propertyName == ValueStringProperty.Name) return validateValueString(out errorMessage);
            else
            {
                errorMessage = String.Empty;
                return true;
            }
        }
        protected bool validateValueString()
        {
            string sDummy;
            return validateValueString(out sDummy);
        }
        protected virtual bool validateValueString(out string errorMessage)
        {
            // An integer Change demands integer text. With Change 1, "2.5" fails with the integer
            // message; with Change 0.5 it passes.
            bool bChangeIsInteger = (Change == (int)Change);
            double fValue;
            if (bChangeIsInteger)
            {
                errorMessage = "Input value must be an integer value!";
                int n;
                if (!int.TryParse(ValueString, NumberStyles.Integer, Thread.CurrentThread.CurrentCulture, out n)) return false;
                fValue = (double)n;
            }
            else
            {
                errorMessage = "Input value must be an integer or a fractional value!";
                if (!double.TryParse(ValueString, NumberStyles.Float, Thread.CurrentThread.CurrentCulture, out fValue)) return false;
            }
            // A parsed number is then checked against the range, and the range check's message
            // replaces the parse message.
            return validateMinMax(fValue, out errorMessage);
        }
        protected bool validateMinMax(double value, out string errorMessage)
        {
            errorMessage = String.Empty;
            // The bounds are inclusive: with Minimum 0, the value 0 passes and -1 fails.
            if (value < Minimum)
            {
                errorMessage = string.Format("Input value must be more than {0}!", valueToString(Minimum));
                return false;
            }
            else if (value > Maximum)
            {
                errorMessage = string.Format("Input value must be less than {0}!", valueToString(Maximum));
                return false;
            }
            else return true;
        }

        #region IDataErrorInfo Members

        public string this[string propertyName]
        {
            get
            {
                string errorMessage;
                // An empty string means no error for the property, which is how IDataErrorInfo
                // consumers read success.
                return validateProperty(propertyName, out errorMessage) ? String.Empty : errorMessage;
            }
        }

        public string Error
        {
            // The object-level error is always empty; errors are reported only per property.
            get { return String.Empty; }
        }

        #endregion
    }
}
