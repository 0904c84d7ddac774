namespace Garnevo.Publisher2.UI.Publ
{
    using System.Windows;
    using Utilities;
    using Utilities.Win32;
    using Shared;
    using ButtonDialogs;

    /// <summary>
    ///     Interaction logic for OverwriteProjectConfirmationWindow.xaml
    /// </summary>
    public partial class OverwriteProjectConfirmationWindow : ButtonDialogWindow
    {
    }
}
