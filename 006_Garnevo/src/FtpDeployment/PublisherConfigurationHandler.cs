using System.Collections.Generic;
using System.Linq;
using FtpConfiguration;
using Garnevo.Publisher2.AppSettings;

namespace FtpDeployment
{
    /// <summary>
    /// The program's configuration as the FTP settings page changes it: the servers kept in the
    /// application preferences' upload section, which it offers as the registry of FTP servers.
    /// </summary>
    internal class PublisherConfigurationHandler : Registry.IInfoRegistry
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
        /// Keeps the server's host among the known servers, once, and stores them.
        /// </summary>
        public void AddCredentials(FtpServerConnectionInfo server)
        {
            if (server == null || string.IsNullOrEmpty(server.Host))
                return;
            if (preferences.Upload.FtpServers == null)
                preferences.Upload.FtpServers = new List<string>();
            if (!preferences.Upload.FtpServers.Contains(server.Host))
                preferences.Upload.FtpServers.Add(server.Host);
            preferences.Save();
        }

        /// <summary>
        /// The known servers, in the order they were kept.
        /// </summary>
        public IEnumerable<FtpServerConnectionInfo> GetAll()
        {
            return (preferences.Upload.FtpServers ?? new string[0]).Select(host => new FtpServerConnectionInfo { Host = host }).ToList();
        }

        public void Register(FtpServerConnectionInfo server)
        {
            AddCredentials(server);
        }

        public void Remove(FtpServerConnectionInfo server)
        {
            if (server != null && preferences.Upload.FtpServers != null)
                preferences.Upload.FtpServers.Remove(server.Host);
        }

        public void SaveConfig()
        {
            preferences.Save();
        }
    }
}
