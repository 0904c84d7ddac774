/*
 * Confirmation dialog, built from its XAML, with the fixed automation ID "ConfirmDialogWindow".
 */
using ButtonDialogs;

namespace DialogViews
{
  public partial class ConfirmDialogWindow : ButtonDialogWindow
  {
    public ConfirmDialogWindow()
    {
      InitializeComponent();
    }

    public override string AutomationID
    {
      get { return "ConfirmDialogWindow"; }
    }
  }
}
