/*
 * ConnectorBase subclass with an empty constructor and no added behaviour.
 */
namespace ___codefort
{
    internal class StandardOperation : ConnectorBase
    {
        public StandardOperation()
        {
        }
    }
}
