using System;
using System.Security.Cryptography;
using System.Text;

namespace Garnevo.Utilities.WebRefs.Publ
{
    /// <summary>
    /// Asks the portal for a trial account: the server asked and the client's version, sent as a
    /// signature made with the client's key.
    /// </summary>
    public class CreateTrialUserRequest
    {
        public string server { get; set; }

        public string clientVersion { get; set; }

        /// <summary>
        /// The signature the portal's CreateTrialAccount takes: the server and version, signed
        /// with HMAC-SHA256 under the key, in base 64.
        /// </summary>
        public string Sign(byte[] key)
        {
            using (var hmac = new HMACSHA256(key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(server + "|" + clientVersion)));
            }
        }
    }
}
