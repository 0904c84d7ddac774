namespace Events3
{
    /// <summary>
    /// One statistics event as it is put together before sending (IStatisticsSource).
    /// </summary>
    public class EventBuilder
    {
    }
}
