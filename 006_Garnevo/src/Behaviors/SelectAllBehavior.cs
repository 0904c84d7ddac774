using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Behaviors
{
    /// <summary>
    /// SelectAllBehavior
    /// </summary>
    internal class SelectAllBehavior
    {
        #region STATIC

        /// <summary>
        /// The SelectAllOnClick dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectAllOnClickProperty =
            DependencyProperty.RegisterAttached("SelectAllOnClick", typeof(bool), typeof(SelectAllBehavior), new PropertyMetadata(false, SelectAllOnClickChanged));

        /// <summary>
        /// Set the SelectAllOnClick value to the specified value.
        /// </summary>
        /// <param name="element">The object.</param>
        /// <param name="value">TRUE, to make all the text selected every time the associated TextBox gets focus.</param>
        public static void SetSelectAllOnClick(UIElement element, bool value)
        {
            element.SetValue(SelectAllOnClickProperty, value);
        }

        /// <summary>
        /// Gets the SelectAllOnClick value
        /// </summary>
        public static bool GetSelectAllOnClick(UIElement element)
        {
            return (bool)element.GetValue(SelectAllOnClickProperty);
        }

        /// <summary>
        /// Method called when the SelectAllOnClick property is changed for a TextBox.
        /// </summary>
        /// <param name="d">The TextBox instance.</param>
        /// <param name="e">EventArgs of the event.</param>
        private static void SelectAllOnClickChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var tb = d as TextBox;
            // Elements that are not a TextBox are ignored, so the property has no effect on them.
            if (tb == null) return;

            // The callback fires only when the value actually changes, so setting true twice never
            // adds the handler twice. Setting false removes it.
            if ((bool)e.NewValue)
                tb.PreviewMouseLeftButtonDown += SelectAllOnClick;
            else
                tb.PreviewMouseLeftButtonDown -= SelectAllOnClick;
        }

        /// <summary>
        /// The method is called when mouse left button is clicked.
        /// </summary>
        private static void SelectAllOnClick(object sender, MouseButtonEventArgs e)
        {
            var tb = sender as TextBox;
            // This runs on the preview (tunnelling) event, before the TextBox processes the click,
            // on a left press that gives the TextBox focus; the press is then marked handled.
            if (tb != null && !tb.IsKeyboardFocusWithin)
            {
                tb.Focus();
                tb.SelectAll();
                e.Handled = true;
            }
        }

        #endregion STATIC
    }
}
