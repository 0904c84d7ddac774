/*
 * Extends EnhancedTextBox with a clear button and pushes the bound Text to its source at fixed
 * moments instead of waiting for the binding's own trigger. Releasing a key commits only non-empty
 * text. Losing focus commits whatever is there. The clear button empties the text and then
 * commits. Each of these paths does nothing when Text has no binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Garnevo.Publisher2.UI.CustomControls
{
    using Visibility = System.Windows.Visibility;
    public class ClearableEnhancedTextBox : EnhancedTextBox
    {
        /// <summary>
        /// Registered with Visible as the default value.
        /// </summary>
        public static DependencyProperty ClearButtonVisibilityProperty = DependencyProperty.Register(
            "ClearButtonVisibility", typeof (Visibility), typeof (ClearableEnhancedTextBox), new UIPropertyMetadata(Visibility.Visible));

        static ClearableEnhancedTextBox()
        {
            // Makes WPF look up the default style keyed by this type rather than the one for
            // EnhancedTextBox.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ClearableEnhancedTextBox), new FrameworkPropertyMetadata(typeof(ClearableEnhancedTextBox)));
        }

        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {
            base.OnPreviewKeyUp(e);
            BindingExpression bindingExpression = GetBindingExpression(TextProperty);
            if (bindingExpression == null) return;
            // Empty text is not committed while typing. Text cleared with the keyboard reaches the
            // source only when focus leaves or the clear button is used.
            if (!string.IsNullOrEmpty(Text)) CommitEdit(bindingExpression);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            BindingExpression bindingExpression = GetBindingExpression(TextProperty);
            if (bindingExpression == null) return;
            CommitEdit(bindingExpression);
        }

        public Visibility ClearButtonVisibility
        {
            get { return (Visibility) GetValue(ClearButtonVisibilityProperty); }
            set { SetValue(ClearButtonVisibilityProperty, value); }
        }

        /// <summary>
        /// Text is emptied before CommitEdit, so the source receives the empty string.
        /// </summary>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            BindingExpression bindingExpression = GetBindingExpression(TextProperty);
            if (bindingExpression == null) return;
            Text = string.Empty;
            CommitEdit(bindingExpression);
        }

    }
}
