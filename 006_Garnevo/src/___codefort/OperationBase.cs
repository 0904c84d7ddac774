/*
 * Abstract ServiceBase subtype with only a protected parameterless constructor.
 */
namespace ___codefort
{
    internal abstract class OperationBase : ServiceBase
    {
        protected OperationBase()
        {
            ;
        }
    }
}
