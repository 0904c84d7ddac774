/*
 * Dialog window that loads its XAML layout and reports a fixed automation identifier.
 */
using ButtonDialogs;

public partial class ConnectedView : ButtonDialogWindow
{
    public ConnectedView()
    {
        InitializeComponent();
    }

    public override string AutomationID
    {
        get { return "ConnectedView"; }
    }
}
