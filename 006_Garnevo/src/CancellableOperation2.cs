/*
 * OperationBase subclass whose constructor marks the operation cancellable with
 * changeCancelability(true).
 */
using ___codefort;
internal class CancellableOperation2 : OperationBase
{
    public CancellableOperation2()
    {
        base.changeCancelability(true);
    }
}
