/*
 * A toggle control whose default style is looked up by its own type, and which flips its checked
 * state when the left mouse button is released over the template part named theBorder.
 */
using System.Windows;
using System.Windows.Controls;
using Controls.PopupToggle;

namespace StyledControls2
{
    internal class TemplatedControl : PopupToggleButtonBase
    {
        static TemplatedControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TemplatedControl), new FrameworkPropertyMetadata(typeof(TemplatedControl)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var border = this.TryFindChild<Border>("theBorder");
            if (border != null)
                border.MouseLeftButtonUp += this.OnBorderMouseLeftDown;
            this.CanUncheck = true;
        }

        private void OnBorderMouseLeftDown(object sender, RoutedEventArgs e)
        {
            // Marking the event handled stops it bubbling to ancestor elements.
            e.Handled = true;
            this.IsChecked = !this.IsChecked;
        }

        /// <summary>
        /// True when a click on the checked button may uncheck it again.
        /// </summary>
        public bool CanUncheck { get; set; }
    }
}
