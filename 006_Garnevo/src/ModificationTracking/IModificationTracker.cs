namespace ModificationTracking
{
    /// <summary>
    /// What tracks the modifications a publish step makes (ProjectPublishStep).
    /// </summary>
    internal interface IModificationTracker
    {
    }
}
