internal abstract class BaseHostComponent : OperationBase
{
    protected BaseHostComponent()
    {
    }
}
