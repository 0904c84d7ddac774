namespace Scheduling2
{
    /// <summary>
    /// The item a record filter yields for a record it evaluates.
    /// </summary>
    internal class ScheduleItem
    {
    }
}
