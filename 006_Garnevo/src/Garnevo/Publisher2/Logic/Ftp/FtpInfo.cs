using System;
using System.Text;

namespace Garnevo.Publisher2.Logic.Ftp
{
    /// <summary>
    /// Where and how a publication is uploaded: the server and the account, and the names the
    /// upload gives its folder, index page and assets.
    /// </summary>
    internal class FtpInfo
    {
        public string Host { get; set; }
        public string Port { get; set; }
        public bool PassiveMode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool RememberSettings { get; set; }

        public string DestinationPath { get; set; }
        public string HtmlIndexFileName { get; set; }
        public string HtmlFilesFolderName { get; set; }
        public EncodingInfo HtmlIndexFileEncoding { get; set; }
        public string AssetsFolderName { get; set; }

        /// <summary>
        /// The server's address, ftp://host[:port]/ (21 when no port is given).
        /// </summary>
        public Uri ServerUri
        {
            get
            {
                var builder = new UriBuilder(Uri.UriSchemeFtp, (Host ?? string.Empty).Trim());
                ushort port;
                if (ushort.TryParse(Port, out port)) builder.Port = port;
                return builder.Uri;
            }
        }
    }

    /// <summary>
    /// A server the user uploaded to before, offered again in the settings page.
    /// </summary>
    internal class FtpSiteSettings
    {
        public string Host { get; set; }
        public string Port { get; set; }
        public bool PassiveMode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string InitialFolder { get; set; }
        public DateTime LastUsed { get; set; }
    }
}
