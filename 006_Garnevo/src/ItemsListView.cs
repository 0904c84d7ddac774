using ButtonDialogs;

/// <summary>
///     Dialog that shows a list of items.
/// </summary>
public class ItemsListView : ButtonDialogWindow
{
    public override string AutomationID
    {
        get { return "ItemsListView"; }
    }
}
