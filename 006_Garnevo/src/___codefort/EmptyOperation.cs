/*
 * Concrete OperationBase subclass that adds nothing beyond a public parameterless constructor.
 */
namespace ___codefort
{
    internal class EmptyOperation : OperationBase
    {
        public EmptyOperation() { ; }
    }
}
