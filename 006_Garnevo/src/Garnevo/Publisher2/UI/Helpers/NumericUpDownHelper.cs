/*
 * Attached properties that let a TextBox step its integer text with the Up and Down keys. Turning
 * EnableNumericUpDown on adds a KeyDown handler; each Up or Down press parses the trimmed text and
 * adds one, or LargeStep (default 10) while Shift is held, then writes the result back. Results
 * below zero are refused unless AllowNegative is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Garnevo.Publisher2.UI.Helpers
{
    public static class NumericUpDownHelper
    {
        /// <summary>
        /// Its change callback attaches or detaches the key handler, so setting the value is what
        /// turns the behaviour on or off.
        /// </summary>
        public static readonly DependencyProperty EnableNumericUpDownProperty =
            DependencyProperty.RegisterAttached("EnableNumericUpDown", typeof (bool), typeof (NumericUpDownHelper),
                                                new PropertyMetadata(enableNumericUpDownProperty_Changed));

        /// <summary>
        /// Registered without metadata, so it defaults to false and negative results are refused
        /// unless it is set.
        /// </summary>
        public static readonly DependencyProperty AllowNegativeProperty =
            DependencyProperty.RegisterAttached("AllowNegative", typeof (bool), typeof (NumericUpDownHelper));

        /// <summary>
        /// Step used while Shift is held; 10 unless set.
        /// </summary>
        public static readonly DependencyProperty LargeStepProperty =
            DependencyProperty.RegisterAttached("LargeStep", typeof (int), typeof (NumericUpDownHelper),
                                                new PropertyMetadata(10));

        public static void SetEnableNumericUpDown(DependencyObject element, bool value)
        {
            element.SetValue(EnableNumericUpDownProperty, value);
        }

        public static bool GetEnableNumericUpDown(DependencyObject element)
        {
            return (bool) element.GetValue(EnableNumericUpDownProperty);
        }

        public static void SetAllowNegative(DependencyObject element, bool value)
        {
            element.SetValue(AllowNegativeProperty, value);
        }

        public static bool GetAllowNegative(DependencyObject element)
        {
            return (bool) element.GetValue(AllowNegativeProperty);
        }

        public static void SetLargeStep(DependencyObject element, int value)
        {
            element.SetValue(LargeStepProperty, value);
        }

        public static int GetLargeStep(DependencyObject element)
        {
            return (int) element.GetValue(LargeStepProperty);
        }

        /// <summary>
        /// Elements other than TextBox are ignored.
        /// </summary>
        private static void enableNumericUpDownProperty_Changed(DependencyObject d,
                                                                DependencyPropertyChangedEventArgs e)
        {
            if (d is TextBox)
            {
                ((TextBox) d).KeyDown -= keyDownHandler;
                if ((bool) e.NewValue)
                    ((TextBox) d).KeyDown += keyDownHandler;
            }
        }
        private static void keyDownHandler(object sender, KeyEventArgs e)
        {

            var textBox = (TextBox) sender;
            // Only Up and Down are handled; every other key passes through untouched.
            switch (e.Key)
            {
                    case Key.Up:
                case Key.Down:
                        {
                            int value;
                            // Empty, non-numeric or out-of-range text fails to parse and leaves
                            // the text unchanged.
                            if (int.TryParse(textBox.Text.Trim(), out value))
                            {
                                // Both settings are read from the TextBox itself, so they must be
                                // set on the same element as EnableNumericUpDown.
                                bool allowNegative = GetAllowNegative(textBox);
                                int largeStep = GetLargeStep(textBox);
                                // Modifiers must be exactly Shift; Shift combined with Ctrl gives
                                // a step of 1. Example: Shift+Down with LargeStep 10 gives -10.
                                int increment = (e.Key == Key.Up ? 1 : -1) * (e.KeyboardDevice.Modifiers == ModifierKeys.Shift ? largeStep : 1);
                                // The step is refused rather than clamped: text 3 with Shift+Down
                                // would give -7, so it stays 3 when negatives are off.
                                if ((allowNegative) || ((value + increment) >= 0))
                                {
                                    textBox.Text = (value + (increment)).ToString();
                                }
                            }

                            // Marked handled for every Up or Down press, even when the text did
                            // not parse or the step was refused.
                            e.Handled = true;
                            break;
                        }
            }



        }
    }
}
