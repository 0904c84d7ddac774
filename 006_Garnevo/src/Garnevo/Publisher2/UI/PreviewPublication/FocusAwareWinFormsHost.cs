using System.Windows;
using System.Windows.Forms.Integration;

namespace Garnevo.Publisher2.UI.PreviewPublication
{
    /// <summary>
    /// Hosts a Windows Forms control (a browser) in a WPF window and hands the keyboard focus it
    /// gets on to that control.
    /// </summary>
    internal class FocusAwareWinFormsHost : WindowsFormsHost
    {
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            if (Child != null)
                Child.Focus();
        }
    }
}
