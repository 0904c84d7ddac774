namespace ProjectModels
{
    /// <summary>
    /// The options of a project (ProjectSettings2).
    /// </summary>
    internal interface IProjectOptions
    {
    }
}
