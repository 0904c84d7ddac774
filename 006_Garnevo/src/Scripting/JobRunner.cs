namespace Scripting
{
    /// <summary>
    /// The options a publication job runs with (IPublicationJob.ApplyOptions).
    /// </summary>
    internal class JobRunner
    {
    }
}
