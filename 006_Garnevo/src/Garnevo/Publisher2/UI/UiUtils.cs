namespace Garnevo.Publisher2.UI
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using DependencyObjectExtensions;

    /// <summary>
    /// Helpers of the screens: message boxes, a combo box's drop-down and texts.
    /// </summary>
    internal static class UiUtils
    {
        /// <summary>
        /// Shows a message box for the question named by the key; no answers are kept in this
        /// program, so it always asks.
        /// </summary>
        public static MessageBoxResult ShowMessageBoxRememberChoice(string message, string caption, string choiceKey,
            MessageBoxButton buttons, MessageBoxImage image)
        {
            return MessageBox.Show(message, caption, buttons, image);
        }

        /// <summary>
        /// The list in the combo box's drop-down (its template's PART_Popup); the combo box itself
        /// while its template is not applied.
        /// </summary>
        public static Selector GetDropDown(this ComboBox comboBox)
        {
            var popup = comboBox.Template?.FindName("PART_Popup", comboBox) as Popup;
            return popup?.Child.FindChildren<Selector>(true).FirstOrDefault() ?? comboBox;
        }

        /// <summary>
        /// The text with its {0}, {1}... filled in.
        /// </summary>
        public static string WithParams(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        public static bool IsEqualToIgnoreCase(this string text, string other)
        {
            return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The value as text; no value gives the empty text.
        /// </summary>
        public static string ToExtendedString(this object value)
        {
            return value?.ToString() ?? string.Empty;
        }
    }
}
