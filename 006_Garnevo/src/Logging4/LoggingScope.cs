namespace Logging4
{
    /// <summary>
    /// The logging scope a publish step keeps (ProjectPublishStep).
    /// </summary>
    internal class LoggingScope
    {
    }
}
