/*
 * Abstract OperationBase subclass with no members; only derived types can construct it.
 */
using ___codefort;
internal abstract class BaseHostComponent : OperationBase
{
    protected BaseHostComponent()
    {
    }
}
