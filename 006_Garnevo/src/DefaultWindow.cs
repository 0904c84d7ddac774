using ButtonDialogs;

/// <summary>
///     Plain button dialog window.
/// </summary>
public class DefaultWindow : ButtonDialogWindow
{
    public override string AutomationID
    {
        get { return "DefaultWindow"; }
    }
}
