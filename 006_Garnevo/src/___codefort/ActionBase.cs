/*
 * Abstract ConnectorBase subclass for actions; it adds only a protected constructor.
 */
namespace ___codefort
{
    internal abstract class ActionBase : ConnectorBase
    {
        protected ActionBase()
        {
        }
    }
}
