namespace WindowSizing
{
    /// <summary>
    /// The window size a published application or offline package opens with.
    /// </summary>
    public class DialogService
    {
    }
}
