namespace App.Sessions.Contracts
{
    /// <summary>
    /// The callback data a named event hands to its subscribed handler (IEventBus.Subscribe).
    /// </summary>
    internal class ReportSection
    {
    }
}
