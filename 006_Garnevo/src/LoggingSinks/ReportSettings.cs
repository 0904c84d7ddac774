namespace LoggingSinks
{
    /// <summary>
    /// The state of a subscription a report task tells of (ReportTask shows it as a lowercase word).
    /// </summary>
    internal enum ReportSettings
    {
        SUSPENDED,
        ACTIVE,
        CANCELLED
    }
}
