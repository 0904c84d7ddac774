/*
 * ConnectorBase operation that turns on cancelability as it is constructed.
 */
namespace ___codefort
{
    internal class CancelableOperation : ConnectorBase
    {
        public CancelableOperation()
            : base()
        {
            this.changeCancelability(true);
        }

    }

}
