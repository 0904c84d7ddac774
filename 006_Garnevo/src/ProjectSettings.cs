internal class ProjectSettings : OperationBase
{
    public ProjectSettings()
    {
    }
}
