using System.Collections.Generic;
using FtpConfiguration;
using Garnevo.Publisher2.AppSettings;

namespace FtpDeployment
{
    /// <summary>
    /// The program's configuration as the FTP settings page changes it: the servers kept in the
    /// application preferences' upload section.
    /// </summary>
    internal class PublisherConfigurationHandler
    {
        private readonly AppPreferences preferences;

        private PublisherConfigurationHandler(AppPreferences preferences)
        {
            this.preferences = preferences;
        }

        public static PublisherConfigurationHandler GetConfig()
        {
            return new PublisherConfigurationHandler(AppPreferences.Default);
        }

        /// <summary>
        /// Keeps the server's host among the known servers, once.
        /// </summary>
        public void AddCredentials(FtpServerConnectionInfo server)
        {
            if (server == null || string.IsNullOrEmpty(server.Host))
                return;
            if (preferences.Upload.FtpServers == null)
                preferences.Upload.FtpServers = new List<string>();
            if (!preferences.Upload.FtpServers.Contains(server.Host))
                preferences.Upload.FtpServers.Add(server.Host);
        }

        public void SaveConfig()
        {
            preferences.Save();
        }
    }
}
