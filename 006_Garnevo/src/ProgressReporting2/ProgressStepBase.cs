namespace ProgressReporting2
{
    /// <summary>
    /// A step whose progress is reported in weighted sections (ProjectTaskRunner).
    /// </summary>
    internal abstract class ProgressStepBase
    {
    }
}
