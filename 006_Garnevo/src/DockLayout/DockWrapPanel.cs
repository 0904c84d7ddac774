/*
 * A WrapPanel that adds a bindable LastChildFill flag.
 */
using System.Windows.Controls;

namespace DockLayout {
  internal class DockWrapPanel : WrapPanel {
    /// <summary>
    /// When unset, the flag is false, the default for bool.
    /// </summary>
    public static readonly System.Windows.DependencyProperty LastChildFillProperty =
      System.Windows.DependencyProperty.Register(
      nameof(LastChildFill), typeof(bool), typeof(DockWrapPanel));
    public bool LastChildFill  {
      get =>
        (bool)GetValue(LastChildFillProperty);
      set => SetValue(LastChildFillProperty, value);
    }
  }
}
