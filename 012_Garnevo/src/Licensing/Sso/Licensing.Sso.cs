/*
 * Asynchronous operation whose CanComplete accepts any state and whose CreateState supplies a
 * private ResponseHandler, a service client that ignores every reply.
 */
using Garnevo.Utilities.WebRefs.SSO;
using AsyncCore;
using Concurrency;
using Errors;
namespace Licensing.Sso
{
    public class SsoAuthenticator : AsyncOperation
    {
        override protected bool CanComplete(object state)
        {
            return true;
        }
 
        override protected ServiceClientBase CreateState()
        {
            return new ResponseHandler();
        }
        /// <summary>
        /// Returns null, as does GetPublicKey below, so no signature or key is produced.
        /// </summary>
        public byte[] GetSignature()
        {
            return null;
        }
        private PublicKey GetPublicKey()
        {
            return null;
        }

        private class ResponseHandler : ServiceClientBase
        {
            override protected void ProcessReply(object reply)
            {
            }
        }
    }

}
