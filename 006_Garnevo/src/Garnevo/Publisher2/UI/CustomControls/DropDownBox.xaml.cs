using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Garnevo.Publisher2.UI.CustomControls
{
    /// <summary>
    /// This Control was derived from the ComboBox.
    /// Instead of items listed in a DropDownPanel you can set content to this control. (Thats the + here)
    /// There is also a SelectionChanged Command.
    /// </summary>
    public class DropDownBox : ComboBox
    {
        #region Properties

        #region Content

        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
           nameof(Content),
           typeof(UIElement),
           typeof(DropDownBox),
           new PropertyMetadata(default(UIElement))
        );

        public UIElement Content
        {
            get => (UIElement)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        #endregion Content

        #region SelectionChangedCommand

        public static readonly DependencyProperty SelectionChangedCommandProperty = DependencyProperty.Register(
           nameof(SelectionChangedCommand),
           typeof(ICommand),
           typeof(DropDownBox),
           new PropertyMetadata(default(ICommand))
        );

        public ICommand SelectionChangedCommand
        {
            get => (ICommand)GetValue(SelectionChangedCommandProperty);
            set => SetValue(SelectionChangedCommandProperty, value);
        }

        #endregion SelectionChangedCommand

        #endregion Properties

        static DropDownBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownBox), new FrameworkPropertyMetadata(typeof(DropDownBox)));
        }
    }
}
