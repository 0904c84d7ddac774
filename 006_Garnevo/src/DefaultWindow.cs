using ButtonDialogs;

/// <summary>
///     Plain button dialog window.
/// </summary>
public class DefaultWindow : ButtonDialogWindow
{
}
