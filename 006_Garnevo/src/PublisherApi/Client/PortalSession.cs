using System;
using Garnevo.Publisher2.Publ.Client.Exceptions;
using Garnevo.Utilities.WebRefs.Publ;

namespace PublisherApi.Client
{
    /// <summary>
    /// The account signed in to the portal in this run of the program: the sign-in dialog
    /// (LoginViewModel) and the trial account sign in, the publishing to the portal and the
    /// publication manager use its client, and the shell's Logout ends it. The portal's address is
    /// the setting Garnevo_Utilities_WebRefs_Publ_API2.
    /// </summary>
    internal static class PortalSession
    {
        public static PublisherServiceClient Client { get; private set; }

        public static Uri Address
        {
            get { return new Uri(Garnevo.Utilities.WebRefs.Properties.Settings.Default.Garnevo_Utilities_WebRefs_Publ_API2); }
        }

        private static Version ClientVersion
        {
            get { return typeof(PortalSession).Assembly.GetName().Version; }
        }

        /// <summary>
        /// Throws when the portal refuses the account; the session then stays as it was.
        /// </summary>
        public static void SignIn(string login, string password)
        {
            Client = new PublisherServiceClient(Address, login, password, ClientVersion);
        }

        /// <summary>
        /// Asks the portal for a trial account and signs in with it.
        /// </summary>
        public static CreateTrialUserResponse CreateTrialAccount()
        {
            CreateTrialUserResponse account = new PublisherServiceClient(ClientVersion).CreateTrialUser(Address);
            Check(account);
            SignIn(account.Email, account.Password);
            return account;
        }

        /// <summary>
        /// The session's token is dropped, so the client signed in takes no more calls.
        /// </summary>
        public static void Logout()
        {
            if (Client != null)
                Client.SetAuthToken(null);
            Client = null;
        }

        /// <summary>
        /// A reply that carries the portal's error throws it.
        /// </summary>
        public static T Check<T>(T response) where T : ServiceResponse
        {
            if (response.Error != null)
                throw PublServerException.CreateGeneralExceptionFromErrors(new[] { response.Error });
            return response;
        }
    }
}
