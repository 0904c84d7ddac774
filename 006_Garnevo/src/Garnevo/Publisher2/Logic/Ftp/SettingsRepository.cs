using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.AppSettings;

namespace Garnevo.Publisher2.Logic.Ftp
{
    /// <summary>
    /// The servers kept in the application preferences, as the settings page offers them.
    /// </summary>
    internal class SettingsRepository
    {
        public IEnumerable<FtpSiteSettings> GetFtpServers()
        {
            IEnumerable<string> servers = AppPreferences.Default.Upload.FtpServers ?? new string[0];
            return servers.Select(host => new FtpSiteSettings { Host = host }).ToList();
        }
    }
}
