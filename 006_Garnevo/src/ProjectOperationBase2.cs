/// <summary>
/// BaseHostComponent subclass that adds nothing beyond a public parameterless constructor.
/// </summary>
internal class ProjectOperationBase2 : BaseHostComponent
{
    public ProjectOperationBase2()
    {
    }
}
