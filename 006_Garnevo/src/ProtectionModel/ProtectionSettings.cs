using System.Collections.Generic;

namespace ProtectionModel
{
    /// <summary>
    /// DTO for a single publication
    /// </summary>
    internal class ProtectionSettings
    {
        /// <summary>
        /// The password.
        /// </summary>
        private string _password;

        /// <summary>
        /// The domains source.
        /// </summary>
        private IList<string> _domainsSource;

        /// <summary>
        /// The protect content.
        /// </summary>
        private bool _protectContent;

        /// <summary>
        /// The password max length
        /// </summary>
        private int _passwordMaxLength;

        /// <summary>
        /// The dont create mobile and seo
        /// </summary>
        private bool _dontCreateMobileAndSeo;

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            // The value comes back exactly as stored; no length or whitespace check is done in
            // this class.
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }

        /// <summary>
        /// Gets or sets the domains.
        /// </summary>
        /// <value>The domains.</value>
        public IList<string> Domains
        {
            get
            {
                // This is the same list instance that was given, not a copy, so edits through
                // either reference are seen by both.
                return this._domainsSource;
            }
            set
            {
                this._domainsSource = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [protect content].
        /// </summary>
        /// <value><c>true</c> if [protect content]; otherwise, <c>false</c>.</value>
        public bool ProtectContent
        {
            get
            {
                return this._protectContent;
            }
            set
            {
                this._protectContent = value;
            }
        }

        /// <summary>
        /// Gets or sets the length of the password max.
        /// </summary>
        /// <value>The length of the password max.</value>
        public int PasswordMaxLength
        {
            get
            {
                // The limit is only stored; nothing in this class trims or checks Password against
                // it, and zero or negative values are kept as given.
                return this._passwordMaxLength;
            }
            set
            {
                this._passwordMaxLength = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [dont create mobile and seo].
        /// </summary>
        /// <value><c>true</c> if [dont create mobile and seo]; otherwise, <c>false</c>.</value>
        public bool DontCreateMobileAndSEO
        {
            get
            {
                return this._dontCreateMobileAndSeo;
            }
            set
            {
                this._dontCreateMobileAndSeo = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProtectionSettings"/> class.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="domains">The domains.</param>
        /// <param name="protectContent">if set to <c>true</c> [protect content].</param>
        /// <param name="passwordMaxLength">Length of the password max.</param>
        /// <param name="dontCreateMobileAndSeo">if set to <c>true</c> [dont create mobile and seo].</param>
        public ProtectionSettings(string password, IList<string> domains, bool protectContent, int passwordMaxLength, bool dontCreateMobileAndSeo)
        {
            // All five values are stored without validation, so a null password, a null domain
            // list or ProtectContent set to true with neither of them is accepted.
            this.Password = password;
            this.Domains = domains;
            this.ProtectContent = protectContent;
            this.PasswordMaxLength = passwordMaxLength;
            this.DontCreateMobileAndSEO = dontCreateMobileAndSeo;
        }
    }
}
