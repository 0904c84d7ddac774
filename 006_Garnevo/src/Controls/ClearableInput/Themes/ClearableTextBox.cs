/*
 * Theme subclass that leaves preview key-up handling empty and routes a clear-button click into
 * the same onClearButtonPressed path the clear command uses, so ClearRequested still fires.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Controls.ClearableInput.Themes
{
    internal class ClearableTextBox : ClearableTextBoxBase
    {
        protected override void OnPreviewKeyUp(KeyEventArgs e)
        {

        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            onClearButtonPressed();
        }

        protected override void onClearButtonPressed()
        {
            base.onClearButtonPressed();
        }
    }
}
