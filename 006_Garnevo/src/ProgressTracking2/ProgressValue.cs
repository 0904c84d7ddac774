namespace Garnevo.Shared.SessionManagement.DAL.Progress
{
    /// <summary>
    /// A progress value reported to a progress tracker.
    /// </summary>
    public class ProgressValue
    {
    }
}
