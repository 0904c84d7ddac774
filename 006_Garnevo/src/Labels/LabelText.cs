namespace Labels
{
    /// <summary>
    /// The result a publish step gives for its stage (ProjectPublishStep.CreateStageResult).
    /// </summary>
    internal class LabelText
    {
    }
}
