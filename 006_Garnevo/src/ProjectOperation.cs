internal class ProjectOperation : ProjectOperationBase2
{
    public ProjectOperation()
    {
    }
}
