/*
 * A popup toggle button that uses its own default style and exposes BodyClick and ContentActivated
 * events, each raised by a private routed-event handler that reports the button itself as sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Controls.PopupToggle;
namespace ClickableControls
{
class ClickableButton : PopupToggleButtonBase
{
static ClickableButton()
{
// Overriding the metadata makes WPF apply a theme style keyed by this type rather than the base's.
DefaultStyleKeyProperty.OverrideMetadata(typeof(ClickableButton),
new FrameworkPropertyMetadata(typeof(ClickableButton)));
}
public override void OnApplyTemplate()
{
}
/// <summary>
/// The empty-delegate initializer means the event starts with a no-op subscriber.
/// </summary>
public event EventHandler BodyClick = delegate { };
private void OnBodyClick(object sender, RoutedEventArgs e)
{
EventHandler s = BodyClick;
if (s != null) s(this, EventArgs.Empty);
}
public event
EventHandler ContentActivated = delegate { };
private void OnContentActivated(object sender, RoutedEventArgs e)
{
EventHandler s = ContentActivated;
if (s != null) s(this, EventArgs.Empty);
}
private void OnElementClick(object sender, RoutedEventArgs e)
{
}
}
}
