/*
 * Authentication operation built on AsyncOperation. It exposes signing, sequence reading and three
 * token requests, one each for the SSO, licensing and notification web references, and each takes
 * a name and byte data. As written, each of these returns null, CanComplete accepts every value,
 * and CreateState returns no state.
 */
using System;
using Concurrency;
using AsyncCore;
using Garnevo.Utilities.WebRefs.SSO;

namespace SsoAuthentication
{
    public class SsoAuthenticator : AsyncOperation
    {
        private Session2 CurrentSession()
        {
            return null;
        }

        public string Sign(string name, byte[] data)
        {
            return null;
        }

        public Nullable<long> ReadSequence(string name, byte[] data)
        {
            // Returns a nullable long that holds no value.
            return null;
        }

        /// <summary>
        /// The three Request methods differ only in the AccessToken type they return, one for each
        /// web reference namespace.
        /// </summary>
        public Garnevo.Utilities.WebRefs.SSO.AccessToken RequestSsoToken(string name, byte[] data)
        {
            return null;
        }

        public Garnevo.Utilities.WebRefs.Licensing.AccessToken RequestLicenseToken(string name, byte[] data)
        {
            return null;
        }

        public Garnevo.Utilities.WebRefs.Notifications.AccessToken RequestNotificationToken(string name, byte[] data)
        {
            return null;
        }

        /// <summary>
        /// Returns true for any value, including null, so no value is ever refused as a completion.
        /// </summary>
        protected override bool CanComplete(object value)
        {
            return true;
        }

        protected override ServiceClientBase CreateState()
        {
            return null;
        }

        #region class AuthenticationState
        private class AuthenticationState : ServiceClientBase {
            protected override void ProcessReply(object reply)
            {
            }

            #region class AuthenticationContext
            /// <summary>
            /// Holds the identity, the authenticate request and the identificate response for one
            /// exchange; Authenticate and Reauthenticate each return null as written.
            /// </summary>
            internal sealed class AuthenticationContext {
                public Identity identity;
                public AuthenticateRequest authRequest;
                public IdentificateResponse identificateResponse;

                public Response Authenticate(SSO client, Garnevo.Utilities.WebRefs.SSO.AccessToken token)
                {
                    return null;
                }

                public Response Reauthenticate(SSO client, Garnevo.Utilities.WebRefs.SSO.AccessToken token)
                {
                    return null;
                }
            }
            #endregion
        }
        #endregion

        #region class Session2
        /// <summary>
        /// Keeps the ticket, refresh ticket, expiry time and optional user id for one session. Only
        /// UserId reads its field; the other getters return null or the default value.
        /// </summary>
        private class Session2 {
            private string ticket;
            private string refreshTicket;
            private DateTime expiresAt;
            private Nullable<long> userId;

            public string Ticket()
            {
                return null;
            }

            public void AssignTicket(string value)
            {
            }

            public string RefreshTicket() {
                return null;
            }

            public void AssignRefreshTicket(string value) {
            }
            
            public DateTime ExpiresAt()
            {
                // default(DateTime) is DateTime.MinValue, which is midnight on 1 January of year
                // 1.
                return default(DateTime);
            }

            public void AssignExpiresAt(DateTime value)
            {
            }

            public Nullable<long> UserId()
            {
                return this.userId;
            }

            public void AssignUserId(Nullable<long> value)
            {
            }
        }
        #endregion
    }
}
