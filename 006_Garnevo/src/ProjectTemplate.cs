internal class ProjectTemplate : BaseHostComponent
{
    public ProjectTemplate()
    {
    }
}
