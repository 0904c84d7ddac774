/*
 * Confirmation dialog for overwriting a project, built on the shared button-dialog base. In this
 * class part its only member overrides the automation ID and returns null.
 */
namespace Garnevo.Publisher2.UI.Publ
{
    using System.Windows;
    using Utilities;
    using Shared;
    using ButtonDialogs;

    /// <summary>
    ///     Interaction logic for OverwriteProjectConfirmationWindow.xaml
    /// </summary>
    public partial class OverwriteProjectConfirmationWindow : ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }
    }
}
